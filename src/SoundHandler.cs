/*
 * Holds the button, fries and water clips and an audio source, published through a static instance
 * set in Start.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {

	public		AudioClip		buttonSound;
	public		AudioClip		fries;
	public		AudioClip		water;
	public		static	SoundHandler	instance;
	public		AudioSource		audioSource;

	// Use this for initialization
	void Start () {
		instance = this;
	}
	
}
