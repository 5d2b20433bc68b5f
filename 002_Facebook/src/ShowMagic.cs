using UnityEngine;

public class ShowMagic : MonoBehaviour {
	
	public GameObject sparkles;
	public GameObject dirtyPotato;
	public GameObject cleanPotato;
	bool showParticles;
	public GameObject nextBtn;
	public GameObject waterAnim;
	bool cleanHoGya;

	/// <summary>
	/// Contact must last 4 seconds; OnCollisionExit cancels pending CleanPotato calls, so the
	/// contact must be unbroken.
	/// </summary>
	void OnCollisionStay(Collision col)
	{
		sparkles.SetActive(true);
		showParticles = true;
		// Once cleanHoGya is true, touching no longer restarts sparkles, sound or the timer.
		if(showParticles && !cleanHoGya)
		{
			sparkles.particleEmitter.emit = true;
			GetComponent<AudioSource>().Play();
			Invoke ("CleanPotato", 4);
		}
	}

	void OnCollisionExit()
	{
		sparkles.particleEmitter.emit = false;
		GetComponent<AudioSource>().Pause();
		CancelInvoke("CleanPotato");
	}
	
	void CleanPotato()
	{
		// Each stay while holding scheduled a clean; the first one to fall due drops the rest.
		CancelInvoke("CleanPotato");
		sparkles.particleEmitter.emit = false;
		dirtyPotato.SetActive(false);
		cleanPotato.SetActive(true);
		cleanHoGya = true;
		// The clean potato takes the dirty one's place.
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
