/*
 * Runs a menu for picking milk, chips and a burger or sandwich, where each pick leads to the next
 * panel and the chips and main-item picks are recorded in GameManager. Each time the panel is
 * enabled, the buttons for items already chosen are greyed out. Once both chips and a main item
 * are done and milk is selected, the menu skips straight to the final panel.
 */
using UnityEngine;

public class SelectionMenuHandler : MonoBehaviour {

	public GameObject milkButton;
	public GameObject chipsButton;
	public GameObject burgerButton;
	public GameObject sandwitchButton;
	public GameObject nextPanel;
	public GameObject currentPanel;
	public GameObject finalPanel;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnEnable(){
		ButtonAdjustment ();
	}
	/// <summary>
	/// This only ever disables buttons; nothing here turns them back on.
	/// </summary>
	private void ButtonAdjustment(){
		bool chipsDisabled = GameManager.Instance.GetShouldDisableChipsItem ();
		bool mainItemDisabled = GameManager.Instance.GetShouldDisableMainItems ();

		if (chipsDisabled) {
			chipsButton.GetComponent<UIButton>().isEnabled = false;
		}
		if (mainItemDisabled) {
			burgerButton.GetComponent<UIButton>().isEnabled = false;
			sandwitchButton.GetComponent<UIButton>().isEnabled = false;
		}
		bool bothDisabled = chipsDisabled && mainItemDisabled;
		if (bothDisabled) {
			ShouldSwitchScreen (bothDisabled);
		}
	}

	public void MilkButtonPressed(){
		print ("Yummy yummy Milk");
		currentPanel.SetActive (false);
		nextPanel.SetActive (true);


	}
	public void ChipsButtonPressed(){
		print ("Let's Make Chips");
		GameManager.Instance.SetShouldDisableChipsItem (true);
		currentPanel.SetActive (false);
		nextPanel.SetActive (true);
	}
	public void BurgerButtonPressed(){
		print ("Let's Make Burger");
		GameManager.Instance.SetShouldDisableMainItems (true);
		// The burger button's tag is what gets stored as the selected item name.
		GameManager.Instance.SetSelectedItemName(burgerButton.tag);
		currentPanel.SetActive (false);
		nextPanel.SetActive (true);
	}
	public void SandwitchButtonPressed(){
		print ("Let's Make Sandwitch");
		GameManager.Instance.SetShouldDisableMainItems (true);
		GameManager.Instance.SetSelectedItemName(sandwitchButton.tag);
		currentPanel.SetActive (false);
		nextPanel.SetActive (true);
	}
	void ShouldSwitchScreen(bool bothDisabled){
		print ("current Panel " + currentPanel.name);
		print ("next Panel " + nextPanel.name);
		bool isMilkSelected = GameManager.Instance.GetIsMilkSelected ();
		// Without milk selected, the menu stays on this panel.
		if (isMilkSelected) {
						currentPanel.SetActive (false);
						finalPanel.SetActive (true);
				}
	}
}
