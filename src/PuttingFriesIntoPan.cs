/*
 * Any collision switches the spoon sprite, shows oily fries and smoke, and after 10 seconds makes
 * the fries touchable again and shows handBack; the sound plays at most once per instance.
 */
using UnityEngine;

public class PuttingFriesIntoPan : MonoBehaviour {
	
	public UISprite spoon;
	public GameObject handBack;
	public GameObject oilyFries;
	public GameObject smoke;
	bool soundPlayed;
	
	void OnStart()
	{
		soundPlayed = false;
	}
	
	void OnCollisionEnter(Collision col)
	{
		print ("Fries in Oil");
		spoon.spriteName = "Frying-Spoon";
		// Disabling its own collider keeps this from firing again.
		transform.gameObject.collider.enabled = false;
		oilyFries.SetActive(true);
		oilyFries.gameObject.collider.enabled = false;
		smoke.SetActive(true);
		Invoke ("EnableFriesCollider", 10);
		if(!soundPlayed)
		{
			GetComponent<AudioSource>().Play();
			soundPlayed = true;
		}
	}
	
	public void StopSound()
	{
		GetComponent<AudioSource>().Pause ();
	}
	
	void EnableFriesCollider()
	{
		oilyFries.gameObject.collider.enabled = true;
		handBack.SetActive(true);
	}
}
