/*
 * Each public method sends one fixed product id to Store.Instance.RequestPackage, and the result
 * arrives later through billing events handled by StoreListner. Its UnlockObjects compares against
 * these same strings, so the two lists must change together.
 */
using UnityEngine;

public class BuyItems : MonoBehaviour {

	public void PurchaseCheeseItems()
	{
		Store.Instance.RequestPackage("com.lunch.box.maker.cheese");
	}
	
	public void PurchaseSaladItems()
	{
		Store.Instance.RequestPackage("com.lunch.box.maker.salad");
	}
	
	public void PurchaseMeatItems()
	{
		Store.Instance.RequestPackage("com.lunch.box.maker.meat");
	}
	
	public void PurchaseLunchBoxItems()
	{
		Store.Instance.RequestPackage("com.lunch.box.maker.lunchbox");
	}
	
	public void PurchaseSauceItems()
	{
		Store.Instance.RequestPackage("com.lunch.box.maker.sauce");
	}
	
	public void PurchaseAddons()
	{
		Store.Instance.RequestPackage("com.lunch.box.maker.addons");
	}
	public void PurchaseDrinkItems()
	{
		Store.Instance.RequestPackage("com.lunch.box.maker.drink");
	}
	public void PurchaseAdsFree()
	{
		Store.Instance.RequestPackage("com.lunch.box.maker.adsfree");
	}
	
	public void PurchaseAll()
	{
		Store.Instance.RequestPackage("com.lunch.box.maker.all");
	}
	
	/// <summary>
	/// Restore results come back through StoreListner's transaction restore events, not through a
	/// return value.
	/// </summary>
	public void RestorePurchases()
	{
		IABAndroid.restoreTransactions();
	}
}
