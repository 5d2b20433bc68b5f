/*
 * On click, shows the Cups resource named after this object.
 */
using UnityEngine;

public class SelectCups : MonoBehaviour {

	public UITexture cups;
	
	void OnClick()
	{
		cups.mainTexture = Resources.Load ("Slicing/Fries_Screen/Cups/"+transform.name) as Texture;
	}
}
