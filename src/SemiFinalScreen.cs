/*
 * Builds the semi-final lunchbox view. On each enable it loads the lunchbox, top bar and milk
 * textures from Resources using paths kept in GameManager, and places copies of the chips and main
 * item at their saved positions. Buttons then call in through the static Instance to switch
 * between item grids, showing one at a time, or to switch to the final layout. Instance and the
 * first active grid are set in Start, so those calls assume Start has already run.
 */
using UnityEngine;

public class SemiFinalScreen : MonoBehaviour {


	/// <summary>
	/// This is the grid currently shown; each Show method hides it, shows its own grid and takes
	/// its place.
	/// </summary>
	private GameObject lastActiveGrid;
	public GameObject panel;
	public GameObject chipsItem;
	public GameObject nextButton;
	public GameObject tiffinTopBar;
	public GameObject tiffinObject;
	public GameObject topNavTexture;
	public GameObject spoonsTexture;
	public GameObject sideNavTexture;
	public GameObject finalNavTexture;
	public GameObject milkPackTexture;
	public GameObject originalMainItem;
	public GameObject adonsGrid;
	public GameObject donutGrid;
	public GameObject spoonsGrid;
	public GameObject cookiesGrid;
	public GameObject cupCakeGrid;
	public GameObject candieChGrid;
	
	private static SemiFinalScreen instance;
	
	public static SemiFinalScreen Instance{
		get{return instance;}
		set{instance = value;}
	}
	
	// Use this for initialization
	void Start () {
		instance = this;
		lastActiveGrid = adonsGrid;
	}
	
	// Update is called once per frame
	void Update () {	
	}

	/// <summary>
	/// This runs on every enable, so each time the panel reopens the textures are reloaded and new
	/// chips and main-item copies are added under the panel.
	/// </summary>
	void OnEnable(){
		SetEnvironment ();
		MainItemHandler ();
	}
	private void MainItemHandler(){
		GameObject chipsObj = (GameObject)Instantiate (chipsItem);
		chipsObj.transform.parent = panel.transform;
		// The copies are scaled to 60% and then placed at positions GameManager has stored.
		chipsObj.transform.localScale = Vector3.one * 0.6f;
		chipsObj.transform.localPosition = Vector3.zero;
		chipsObj.transform.localPosition = GameManager.Instance.GetChipsItemPosition ();

		GameObject bigItem = (GameObject)Instantiate (originalMainItem);
		bigItem.transform.parent = panel.transform;
		bigItem.transform.localScale = Vector3.one * 0.6f;
		bigItem.transform.localPosition = Vector3.zero;
		bigItem.transform.localPosition = GameManager.Instance.GetMainItemPosition ();
	}

	private void SetEnvironment(){
		
		string imagePath = GameManager.Instance.GetTiffinFinalShape ();
		// The as cast gives null if the path loads nothing or loads something that is not a
		// texture.
		Texture2D tex = Resources.Load (imagePath) as Texture2D;
		
		tiffinObject.GetComponent<UITexture> ().mainTexture = tex;
		tiffinObject.GetComponent<UITexture> ().MakePixelPerfect ();
		
		imagePath = GameManager.Instance.GetTiffinTopBar ();
		print ("Tiffin Top bar is "+imagePath);
		tex = Resources.Load (imagePath) as Texture2D;
		
		tiffinTopBar.GetComponent<UITexture> ().mainTexture = tex;
		// Unlike the other two textures, the top bar also takes its position from GameManager.
		tiffinTopBar.transform.localPosition = GameManager.Instance.GetTiffinTopPosition ();
		tiffinTopBar.GetComponent<UITexture> ().MakePixelPerfect ();

		imagePath = GameManager.Instance.GetSelectedMilkItemPath ();
		tex = Resources.Load (imagePath) as Texture2D;
		milkPackTexture.GetComponent<UITexture> ().mainTexture = tex;
		milkPackTexture.GetComponent<UITexture> ().MakePixelPerfect ();
	}

	public void ShowAdonsGrid(){
		lastActiveGrid.SetActive (false);
		adonsGrid.SetActive (true);
		// Of all the grids, only the add-ons grid is moved to a fixed position when shown.
		adonsGrid.transform.localPosition = new Vector3(55, 445, 0);
		lastActiveGrid = adonsGrid;
	}
	public void ShowDonutGrid(){
		lastActiveGrid.SetActive (false);
		donutGrid.SetActive (true);
		lastActiveGrid = donutGrid;
	}
	public void ShowSpoonsGrid(){
		lastActiveGrid.SetActive (false);
		spoonsGrid.SetActive (true);
		lastActiveGrid = spoonsGrid;
	}
	public void ShowCandieChGrid(){
		lastActiveGrid.SetActive (false);
		candieChGrid.SetActive (true);
		lastActiveGrid = candieChGrid;
	}
	public void ShowCookiesGrid(){
		lastActiveGrid.SetActive (false);
		cookiesGrid.SetActive (true);
		lastActiveGrid = cookiesGrid;
	}
	public void ShowCupCakeGrid(){
		lastActiveGrid.SetActive (false);
		cupCakeGrid.SetActive (true);
		lastActiveGrid = cupCakeGrid;
	}
	/// <summary>
	/// Swaps to the final layout: it shows the final navigation and hides the side navigation, the
	/// top navigation and the next button.
	/// </summary>
	public void ConvertToFinalScreen(){
		ShowFinalScreenButton (true);
		ShowSideNavigation (false);
		ShowTopNavigation (false);
		nextButton.SetActive (false);

	}
	private void ShowFinalScreenButton(bool shouldShow){
		finalNavTexture.SetActive (shouldShow);
	}
	private void ShowSideNavigation(bool shouldShow){
		sideNavTexture.SetActive(shouldShow);
	}
	public void ShowTopNavigation(bool shouldShow){
		topNavTexture.SetActive(shouldShow);
	}
	public void ChangeSpoonTexture(string imageName){
		// Loads the texture from GameConstants.pathSpoons plus the given name, then resizes the
		// spoons widget to the texture's pixel size.
		Texture2D tex = Resources.Load (GameConstants.pathSpoons+imageName) as Texture2D;
		spoonsTexture.GetComponent<UITexture> ().mainTexture = tex;
		spoonsTexture.GetComponent<UITexture> ().MakePixelPerfect ();
	}
}
