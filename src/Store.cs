/*
 * Lazily created singleton that starts Android in-app billing with the game's key in Start and
 * forwards product ids to IABAndroid.purchaseProduct.
 */
using UnityEngine;

public class Store : MonoBehaviour {

	private static Store instance;
	
	public static Store Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new Store();
			}
			return instance;
		}
	}
	
	void Start()
	{
		IABAndroid.init(GameIDs.ANDROID_INAPP_PURCHASE_KEY);
	}

	public void RequestPackage(string id)
	{
		IABAndroid.purchaseProduct(id);
	}

}
