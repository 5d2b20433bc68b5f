/*
 * Lifting step: plate and oil colliders start off; when this object collides, the spoon sprite
 * changes, the object hides and the oil collider turns on.
 */
using UnityEngine;

public class LiftingFries : MonoBehaviour {
	
	public UISprite spoon;
	public GameObject plate;
	public GameObject oil;

	
	void Start()
	{
		plate.gameObject.collider.enabled = false;
		oil.gameObject.collider.enabled = false;
	}
	void OnCollisionEnter(Collision col)
	{
		spoon.spriteName = "Cutting-Spoon";
		transform.gameObject.SetActive(false);
		oil.gameObject.collider.enabled = true;
	}
}
