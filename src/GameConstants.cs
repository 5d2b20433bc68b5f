using UnityEngine;

public class GameConstants
{
	// Resource paths; an item's name is added to the end
	public static string pathMilk = "LunchBox/Milk/";
	public static string pathSpoons = "LunchBox/Spoons/";
	public static string pathTiffinShape = "LunchBox/Tiffin/";
	public static string pathTiffinTopBar = "LunchBox/TiffinTopBar/";

	// Per box shape, "1" first: where its top bar, the chips and the main item go
	public static Vector3[] tiffinTopPositions = {
		new Vector3 (0, 210, 0), new Vector3 (0, 190, 0), new Vector3 (0, 230, 0),
		new Vector3 (0, 200, 0), new Vector3 (0, 220, 0), new Vector3 (0, 180, 0)
	};
	public static Vector3[] chipsItemPositions = {
		new Vector3 (-150, 40, 0), new Vector3 (-140, 20, 0), new Vector3 (-160, 60, 0),
		new Vector3 (-150, 0, 0), new Vector3 (-130, 50, 0), new Vector3 (-170, 30, 0)
	};
	public static Vector3[] mainItemPositions = {
		new Vector3 (120, -20, 0), new Vector3 (110, -40, 0), new Vector3 (130, 0, 0),
		new Vector3 (120, -60, 0), new Vector3 (100, -10, 0), new Vector3 (140, -30, 0)
	};
}
