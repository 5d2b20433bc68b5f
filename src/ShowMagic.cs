/*
 * Cleans the potato by contact: touching starts sparkles, sound and a 4-second timer, and leaving
 * stops them. When the timer completes, the clean potato replaces the dirty one at the same
 * position, water plays for 2 seconds and the next button fades in.
 */
using UnityEngine;

public class ShowMagic : MonoBehaviour {
	
	public GameObject sparkles;
	public GameObject dirtyPotato;
	public GameObject cleanPotato;
	bool showParticles;
	public GameObject nextBtn;
	public GameObject waterAnim;
	bool cleanHoGya;

	void OnCollisionStay(Collision col)
	{
		sparkles.SetActive(true);
		// Sparkles, sound and the timer start once a touch; once cleanHoGya is true, touching no
		// longer restarts them.
		if(!showParticles && !cleanHoGya)
		{
			showParticles = true;
			sparkles.particleEmitter.emit = true;
			GetComponent<AudioSource>().Play();
			Invoke ("CleanPotato", 4);
		}
	}

	/// <summary>
	/// Cancelling the pending call means contact must last 4 unbroken seconds; touching for 3
	/// seconds and then leaving starts over at 4.
	/// </summary>
	void OnCollisionExit()
	{
		showParticles = false;
		sparkles.particleEmitter.emit = false;
		GetComponent<AudioSource>().Pause();
		CancelInvoke("CleanPotato");
	}
	
	void CleanPotato()
	{
		sparkles.particleEmitter.emit = false;
		dirtyPotato.SetActive(false);
		cleanPotato.SetActive(true);
		cleanHoGya = true;
		cleanPotato.transform.localPosition = dirtyPotato.transform.localPosition;
		waterAnim.SetActive(true);
		GetComponent<AudioSource>().Pause();
		Invoke ("DisableWaterAnim", 2);
		nextBtn.SetActive(true);
		nextBtn.GetComponent<TweenAlpha>().PlayForward();
	}
	
	void DisableWaterAnim()
	{
		waterAnim.SetActive(false);
	}
}
