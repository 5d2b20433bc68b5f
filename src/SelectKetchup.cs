/*
 * On click, shows the Ketchups resource named after this object.
 */
using UnityEngine;

public class SelectKetchup : MonoBehaviour {
	public UITexture ketchup;
	
	void OnClick()
	{
		ketchup.mainTexture = Resources.Load ("Slicing/Fries_Screen/Ketchups/"+transform.name) as Texture;
	}
}
