/*
 * Runs a fixed button sequence for frying: pan, oil, off, spoon, then tissue. Each button carries
 * this script and acts only if its GameObject name matches and the shared flag for that step is
 * set; handling a step clears its flag, sets the next one and moves the enabled TweenScale on to
 * the next button.
 */
using UnityEngine;

public class FryingPotatoController : MonoBehaviour
{	
	public GameObject pan;
	public GameObject oil;
	public GameObject onBtn;
	public GameObject spoon;
	public GameObject tissue;
	public GameObject hand;
	
	public GameObject panBtn;
	public GameObject oilBtn;
	public GameObject spoonBtn;
	public GameObject tissueBtn;

	public GameObject offBtn;
	
	/// <summary>
	/// Static, so every button instance reads and writes one shared sequence state.
	/// </summary>
	static bool panFlag;
	static bool oilFlag;
	static bool offFlag;
	static bool sponFlag;
	static bool tissueFlag;
	
	void Start()
	{
		// Each instance's Start resets the sequence, leaving only the pan step open.
		panFlag = true;
		oilFlag = false;
		sponFlag = false;
		tissueFlag = false;
		offFlag	= false;
	}
	
	void OnClick()
	{
		if(transform.name == "panBtn" && panFlag)
		{
			pan.SetActive(true);
			panBtn.GetComponent<TweenScale>().enabled = false;
			oilBtn.GetComponent<TweenScale>().enabled = true;
			panFlag = false;
			oilFlag = true;
		}
		if(transform.name == "oilBtn" && oilFlag)
		{
			oil.SetActive(true);
			oilBtn.GetComponent<TweenScale>().enabled = false;
			offBtn.GetComponent<TweenScale>().enabled = true;
			offFlag = true;
			oilFlag = false;
		}
		if(transform.name == "offBtn" && offFlag)
		{
			onBtn.SetActive(true);
			transform.gameObject.SetActive(false);
			offBtn.GetComponent<TweenScale>().enabled = false;
			spoonBtn.GetComponent<TweenScale>().enabled = true;
			offFlag = false;
			sponFlag = true;
		}
		// Matches a GameObject named sponBtn, not the field name spoonBtn.
		if(transform.name == "sponBtn" && sponFlag)
		{
			
			spoon.SetActive(true);
			hand.SetActive(true);
			spoonBtn.GetComponent<TweenScale>().enabled = false;
			tissueBtn.GetComponent<TweenScale>().enabled = true;
			tissueFlag = true;
			sponFlag = false;
		}
		if(transform.name == "tissueBtn" && tissueFlag)
		{
			
			tissue.SetActive(true);
			tissueBtn.GetComponent<TweenScale>().enabled = false;
			// Last step: no flag is set, so further clicks do nothing until Start runs again.
			tissueFlag = false;
		}
	}
	
}
