/*
 * Routes clicks to SemiFinalScreen by this object's tag, either choosing which item grid to show
 * or finishing the screen. Before that, it snaps the scroll bar back to a fixed position.
 */
using UnityEngine;

public class SemiFinalButtons : MonoBehaviour {

	public Transform scrollBar;

	void OnClick(){
		print (tag);
		scrollBar.localPosition = new Vector3 (-3, 100, 0);
		if (tag == "adon") {
			SemiFinalScreen.Instance.ShowAdonsGrid();
			return;
		}
		if (tag == "donut") {
			SemiFinalScreen.Instance.ShowDonutGrid();
			return;
		}
		if (tag == "spoon") {
			SemiFinalScreen.Instance.ShowSpoonsGrid();
			return;
		}
		if (tag == "cookie") {
			SemiFinalScreen.Instance.ShowCookiesGrid();
			return;
		}
		if (tag == "cupCake") {
			SemiFinalScreen.Instance.ShowCupCakeGrid();
			return;
		}
		if (tag == "candieCh") {
			SemiFinalScreen.Instance.ShowCandieChGrid();
			return;
		}
		// A tag that matches none of these only resets the scroll bar.
		if (tag == "NextButton") {
			SemiFinalScreen.Instance.ConvertToFinalScreen();
			return;
		}
	}
}
