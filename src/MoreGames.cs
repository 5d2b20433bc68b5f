/*
 * Survives scene loads and in Awake initializes ChartBoostCustom and caches its more-apps page.
 * ShowMoreGames logs an analytics event through GA and then shows that page, whatever the ads-free
 * flag says.
 */
using UnityEngine;

public class MoreGames : MonoBehaviour {

	private ChartBoostCustom instance;
	
	public static MoreGames moreGamesInstance;
	
	void Awake()
	{
		moreGamesInstance = this;
		DontDestroyOnLoad(this);
		instance = ChartBoostCustom.Instance;
		instance.Init();
		instance.CacheMoreApps();
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	public void ShowMoreGames()
	{
		Debug.Log("More Games Button Clicked");
		
		GA.Instance.GAEventMoreGames();
		instance.ShowMoreApps();
	}
	
	
}
