/*
 * Taking fries out: any collision switches the spoon sprite, hides the fries and hand, enables the
 * plate collider, and one second later stops the fry sound and hides the smoke.
 */
using UnityEngine;

public class RemoveFryFriesFromPan : MonoBehaviour {
	
	public UISprite spoon;
	public GameObject handBack;
	public AudioSource frySound;
	public GameObject oilyFries;
	public GameObject smoke;
	public GameObject plate;
	
	void OnCollisionEnter(Collision col)
	{
		spoon.spriteName = "Fry-Aalu-Spoon";
		oilyFries.SetActive(false);
		handBack.SetActive(false);
		plate.gameObject.collider.enabled = true;
		Invoke ("PlaySmokeAnim", 1);
	}
	
	void PlaySmokeAnim()
	{
		frySound.Stop();
		smoke.SetActive(false);
	}
}
