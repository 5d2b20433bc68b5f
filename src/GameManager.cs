/*
 * A single instance, created on first use and kept for the run, holds the round's choices in plain
 * fields that setters overwrite and getters return unchecked. The box shape is kept as a string
 * with two uses: it is appended to a resource folder path to name the box and top-bar assets, and
 * it is parsed into a zero-based index into the position tables of GameConstants.
 */
using UnityEngine;

/// <summary>
/// Holds the lunch box round's choices: the box shape, the milk pack, the main item and which
/// item buttons are used up.
/// </summary>
public class GameManager
{
	private static GameManager instance;

	private string selectedBoxShape = string.Empty;
	private string selectedMilkItemPath = string.Empty;
	private string selectedItemName = string.Empty;
	private bool shouldDisableChipsItem;
	private bool shouldDisableMainItems;

	public static GameManager Instance
	{
		get
		{
			if(instance == null){
				instance = new GameManager();
			}
			return instance;
		}
	}

	private GameManager()
	{

	}

	public void SetSelectedBoxShape(string shape){
		selectedBoxShape = shape;
	}

	public void SetSelectedMilkItemPath(string path){
		selectedMilkItemPath = path;
	}

	public string GetSelectedMilkItemPath(){
		return selectedMilkItemPath;
	}

	public bool GetIsMilkSelected(){
		// A milk choice counts as made once the path is neither null nor empty.
		return !string.IsNullOrEmpty (selectedMilkItemPath);
	}

	public void SetSelectedItemName(string itemName){
		selectedItemName = itemName;
	}

	public string GetSelectedItemName(){
		return selectedItemName;
	}

	public void SetShouldDisableChipsItem(bool shouldDisable){
		shouldDisableChipsItem = shouldDisable;
	}

	public bool GetShouldDisableChipsItem(){
		return shouldDisableChipsItem;
	}

	public void SetShouldDisableMainItems(bool shouldDisable){
		shouldDisableMainItems = shouldDisable;
	}

	public bool GetShouldDisableMainItems(){
		return shouldDisableMainItems;
	}

	public string GetTiffinFinalShape(){
		// For shape "2" this gives "LunchBox/Tiffin/2".
		return GameConstants.pathTiffinShape + selectedBoxShape;
	}

	public string GetTiffinTopBar(){
		return GameConstants.pathTiffinTopBar + selectedBoxShape;
	}

	public Vector3 GetTiffinTopPosition(){
		return GameConstants.tiffinTopPositions [ShapeIndex ()];
	}

	public Vector3 GetChipsItemPosition(){
		return GameConstants.chipsItemPositions [ShapeIndex ()];
	}

	public Vector3 GetMainItemPosition(){
		return GameConstants.mainItemPositions [ShapeIndex ()];
	}

	// Shapes are named "1" and up.
	private int ShapeIndex(){
		// For shape "2" the index is 1, so the top bar goes to (0, 190, 0). With no shape set,
		// int.Parse throws a FormatException. A name above "6" runs past the six-entry tables and
		// throws an IndexOutOfRangeException.
		return int.Parse (selectedBoxShape) - 1;
	}
}
