/*
 * Any collision hides the frying spoon, shows the fried fries and fades in the next button.
 */
using UnityEngine;

public class PutFriesIntoPlate : MonoBehaviour {
	
	public GameObject fryspoon;
	public GameObject friedFries;
	public GameObject nextBtn;
	
	void OnCollisionEnter(Collision col)
	{
		fryspoon.SetActive(false);
		friedFries.SetActive(true);
		nextBtn.SetActive(true);
		nextBtn.GetComponent<TweenAlpha>().PlayForward();
	}
}
