/*
 * Handles a tap on a numbered lunchbox shape: it saves the object name as the selected shape and
 * moves to the new panel, and shapes numbered 3 and up need the Lunchbox unlock.
 */
using UnityEngine;

public class SelectTiffin : MonoBehaviour {

	public GameObject newPanel;
	public GameObject currentPanel;
	private string selectedShape = string.Empty;
	
	void OnClick(){
		int index = int.Parse (transform.name);
		bool isItemUnlocked = true;

		if (index >= 3) {
			if(GameIDs.Instance.Lunchbox){
				isItemUnlocked = true;

			}else {
				isItemUnlocked = false;
				Store.Instance.RequestPackage("com.lunch.box.maker.lunchbox");
			}
		}
		

		// This is cleared on every click, so a locked tap leaves no shape selected.
		selectedShape = string.Empty;
		if (isItemUnlocked) {
			selectedShape = transform.name;
			GameManager.Instance.SetSelectedBoxShape (selectedShape);
			print (selectedShape + " Selected");
			currentPanel.SetActive (false);
			newPanel.SetActive (true);
		}
	}
	
}
