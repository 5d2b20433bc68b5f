/*
 * On click, shows the Designs resource named after this object.
 */
using UnityEngine;

public class SelectDesigns : MonoBehaviour {

	public UITexture design;
	
	void OnClick()
	{
		design.mainTexture = Resources.Load ("Slicing/Fries_Screen/Designs/"+transform.name) as Texture;
	}
}
