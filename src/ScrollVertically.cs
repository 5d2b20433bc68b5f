/*
 * Pages an NGUI scroll view up or down by whole pages of grid cells. It springs the panel to an
 * offset from the position recorded at Start, and upScroll caps how many pages up it can go.
 */
using UnityEngine;

public class ScrollVertically : MonoBehaviour {
	
	UIScrollView scrollView;
	public float springStrength = 8f;
	private int elementsPerPage;
	private int currentScrolledElements;
	private Vector3 startingScrollPosition;
	
	private int upScroll = 0;
	/// <summary>
	/// upScroll counts net MoveUp steps and stays within 0 to maxUpScroll, so MoveDown only undoes
	/// earlier MoveUp calls.
	/// </summary>
	private int maxUpScroll = 5;

	void Start(){
		upScroll = 0;
		if(scrollView == null){
			scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
			if(scrollView == null){
				Debug.LogWarning(GetType() + " requires " + typeof(UIScrollView) + " object in order to work", this);
				enabled = false;
				return;
			}

			grid = GetComponent<UIGrid>();
			// Cells per page come from the clip width and are truncated: a 600-wide clip over
			// 200-wide cells gives 3.
			elementsPerPage = (int)(scrollView.panel.clipRange.z / grid.cellWidth);
			currentScrolledElements = 0;
			startingScrollPosition = scrollView.panel.cachedTransform.localPosition;
		}
	}
	void Update(){
	}
	UIGrid grid;
	void OnEnable()
	{
		upScroll = 0;
	}
	private void MoveBy (Vector3 target)
	{
		if (scrollView != null && scrollView.panel != null) {

			// The target is measured from the starting position, not the current one, so each call
			// springs to an absolute offset.
			SpringPanel.Begin (scrollView.panel.cachedGameObject, startingScrollPosition - target, springStrength);

		}
	}

	public void MoveUp(){
		if (upScroll < maxUpScroll) {
						upScroll++;
						if (scrollView != null && scrollView.panel != null) {

								// With 3 cells per page and a cellHeight of 100, one MoveUp from 0
								// gives -3 and a y offset of -300, so the target y is the start
								// plus 300.
								currentScrolledElements -= elementsPerPage;
						
								if (currentScrolledElements > transform.childCount - elementsPerPage) {
										currentScrolledElements = transform.childCount - elementsPerPage;
								}
						
								float yOffset = grid.cellHeight * currentScrolledElements;
								Vector3 offset = new Vector3 (0f, yOffset, 0f);
						
								MoveBy (offset);
						} 
		}
	}
	public void MoveDown(){
		if (upScroll > 0) {
						upScroll--;
						if (scrollView != null && scrollView.panel != null) {
				
								currentScrolledElements += elementsPerPage;
				
								float yOffset = grid.cellHeight * currentScrolledElements;
								Vector3 offset = new Vector3 (0f, yOffset, 0f);
								MoveBy (offset);
						} 
		}
	}

}
