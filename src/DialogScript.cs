using UnityEngine;

/// <summary>
/// The alert dialog: AlertView writes the message on its label and shows it.
/// </summary>
public class DialogScript : MonoBehaviour {

	public UILabel alertLabel;
	public GameObject dialog;

	private static DialogScript instance;

	public static DialogScript Instance{
		get{return instance;}
	}

	void Awake(){
		instance = this;
	}

	public void AlertView(string message){
		alertLabel.text = message;
		dialog.SetActive (true);
	}
}
