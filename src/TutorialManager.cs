/*
 * Hides the hand object when this object is pressed.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour {

	public GameObject hand;


	void OnPress(){
		hand.SetActive (false);	
	}
}
