/*
 * On click, activates one list of objects, then deactivates another; an object in both lists ends
 * inactive.
 */
using UnityEngine;

public class MenuController : MonoBehaviour
{
	public GameObject[] objectsToActivate;
	public GameObject[] objectsToDeactivate;
	
	void OnClick()
	{

			foreach (GameObject o in objectsToActivate)
				o.SetActive (true);
			foreach (GameObject o in objectsToDeactivate)
				o.SetActive (false);

	}
}
