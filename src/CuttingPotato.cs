/*
 * Drives the potato-cutting step: pressing sets the knife sprite, a trigger hit plays sound and
 * animation, and EnablePlainPotato swaps the potatoes and reveals the next button.
 */
using UnityEngine;

public class CuttingPotato : MonoBehaviour {
	
	public GameObject plainPotato;
	public GameObject Potato;
	public GameObject nextBtn;
	public UISprite cuttingKnife;
		
	void OnPress(bool isPressed)
	{
		// Runs on both press and release, since isPressed is not checked.
		cuttingKnife.spriteName = "Top";
		cuttingKnife.MakePixelPerfect();
	}
	
	void OnTriggerEnter(Collider col)
	{
		GetComponent<AudioSource>().Play();
		transform.animation.Play ();
	}
	
	public void EnablePlainPotato()
	{
		plainPotato.SetActive(true);
		Potato.gameObject.SetActive(false);
		nextBtn.SetActive(true);
		nextBtn.GetComponent<TweenAlpha>().PlayForward();
		GetComponent<AudioSource>().Stop();
	}
}
