/*
 * Handles a tap on a numbered milk choice: it records the choice's image path with GameManager and
 * swaps from the current panel to the next one.
 */
using UnityEngine;

public class MilkSelector : MonoBehaviour {

	public GameObject nextPanel;
	public GameObject currentPanel;

	void OnClick(){
		int index = int.Parse (gameObject.name);
		bool isItemUnlocked = true;

		// Choices numbered 4 and up need the Drink unlock; without it a purchase is requested and
		// the panels stay as they are.
		if (index >= 4) {
			if(GameIDs.Instance.Drink){
				isItemUnlocked = true;

			}else {
				isItemUnlocked = false;
				Store.Instance.RequestPackage("com.lunch.box.maker.drink");
			}
		}

		if (isItemUnlocked) {
			print ("Selected Milk "+gameObject.name);
			string imagePath = GameConstants.pathMilk + gameObject.name;
			GameManager.Instance.SetSelectedMilkItemPath (imagePath);
			currentPanel.SetActive (false);
			nextPanel.SetActive (true);
		}
	}
	
}
