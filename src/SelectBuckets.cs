/*
 * On click, shows the Buckets resource named after this object.
 */
using UnityEngine;

public class SelectBuckets : MonoBehaviour {

	public UITexture bucket;
	
	void OnClick()
	{
		bucket.mainTexture = Resources.Load ("Slicing/Fries_Screen/Buckets/"+transform.name) as Texture;
	}
}
