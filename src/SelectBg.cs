/*
 * On click, sets the background texture to the resource BG/ followed by this object's name.
 */
using UnityEngine;

public class SelectBg : MonoBehaviour {

	public UITexture bg;
	int bgPatternNumber;

	void OnClick()
	{
		// int.Parse throws if the object name is not an integer.
		bgPatternNumber = int.Parse(transform.name);

		if (bgPatternNumber <= 5) 
		{
			bg.mainTexture = Resources.Load ("BG/" + transform.name) as Texture;
		}
		else if (bgPatternNumber > 5) 
		{
			bg.mainTexture = Resources.Load ("BG/" + transform.name) as Texture;
		}
	}

}
