/*
 * Keeps the store screen in step with what the player owns by hiding lock overlays and disabling
 * buy buttons from the ownership flags on GameIDs.Instance. While enabled it is subscribed to the
 * IABAndroidManager billing events. A successful purchase sets the matching flags, reapplies
 * DisableLocks, shows a dialog and sends an analytics event. Restore success only shows a dialog,
 * and every other event is only logged. Start applies the flags already recorded once when the
 * scene loads.
 */
using UnityEngine;

public class StoreListner : MonoBehaviour 
{
/// <summary>
/// Lock overlays per category, deactivated by DisableLocks once that category is owned. A button or
/// array is dereferenced whenever its flag is set, so each must be assigned in the inspector.
/// </summary>
public GameObject[] adonsLocks;
	public GameObject[] cheeseLocks;
	public GameObject[] drinkLocks;
	public GameObject[] lunchBoxLocks;
	public GameObject[] meatLocks;
	public GameObject[] saladLocks;
	public GameObject[] sausaceLocks;

	public UIButton adonBtn;
	public UIButton cheeseBtn;
	public UIButton drinkBtn;
	public UIButton lunchBoxBtn;
	public UIButton meatBtn;
	public UIButton saladBtn;
	public UIButton sauceBtn;
	public UIButton adsfreesBtn;
	public UIButton allBtn;

	/// <summary>
	/// This only ever turns things off: an owned category gets its buy button disabled and every
	/// lock object deactivated. Nothing is re-enabled when a flag is false, so calling it again
	/// after each purchase is harmless. Ads-free has a button but no lock objects.
	/// </summary>
	void DisableLocks()
	{
		if(GameIDs.Instance.Cheese)
		{
			cheeseBtn.isEnabled = false;
			for(int i = 0; i < cheeseLocks.Length; ++i)
			{
				cheeseLocks[i].SetActive(false);
			}
		}

		if(GameIDs.Instance.Meat)
		{
			meatBtn.isEnabled = false;
			for(int i = 0; i < meatLocks.Length; ++i)
			{
				meatLocks[i].SetActive(false);
			}
		}

		if(GameIDs.Instance.Salad)
		{
			saladBtn.isEnabled = false;
			for(int i = 0; i < saladLocks.Length; ++i)
			{
				saladLocks[i].SetActive(false);
			}
		}

		if(GameIDs.Instance.Lunchbox)
		{
			lunchBoxBtn.isEnabled = false;
			for(int i = 0; i < lunchBoxLocks.Length; ++i)
			{
				lunchBoxLocks[i].SetActive(false);
			}
		}

		if(GameIDs.Instance.Addons)
		{
			adonBtn.isEnabled = false;
			for(int i = 0; i < adonsLocks.Length; ++i)
			{
				adonsLocks[i].SetActive(false);
			}
		}

		if(GameIDs.Instance.Drink)
		{
			drinkBtn.isEnabled = false;
			for(int i = 0; i < drinkLocks.Length; ++i)
			{
				drinkLocks[i].SetActive(false);
			}
		}
		if(GameIDs.Instance.Sauce)
		{
			sauceBtn.isEnabled = false;
			for(int i = 0; i < sausaceLocks.Length; ++i)
			{
				sausaceLocks[i].SetActive(false);
			}
		}
		if(GameIDs.Instance.Adsfree)
		{
			adsfreesBtn.isEnabled = false;
		}
		
		// This branch disables buttons only. Lock objects are hidden by the per-category branches
		// above, which is why the all purchase also sets every category flag.
		if(GameIDs.Instance.All)
		{
			allBtn.isEnabled = false;
			adsfreesBtn.isEnabled = false;
			adonBtn.isEnabled = false;
			cheeseBtn.isEnabled = false;
			drinkBtn.isEnabled = false;
			lunchBoxBtn.isEnabled = false;
			meatBtn.isEnabled = false;
			saladBtn.isEnabled = false;
			sauceBtn.isEnabled = false;
		}
	}

	/// <summary>
	/// Maps a purchased product id to its ownership flags, and an id that matches no branch is
	/// logged and otherwise ignored. For example, com.lunch.box.maker.meat sets Meat; then
	/// DisableLocks disables meatBtn and hides each meatLocks object, a dialog confirms it, and
	/// GAEventStore receives MeatUnlock.
	/// </summary>
	void UnlockObjects(string transaction)
	{
		Debug.Log("Product Identifier = ******* " + transaction);
		if(transaction.Equals("com.lunch.box.maker.all"))
		{
			GameIDs.Instance.All = true;
			GameIDs.Instance.Adsfree = true;
			GameIDs.Instance.Drink = true;
			GameIDs.Instance.Sauce = true;
			GameIDs.Instance.Lunchbox = true;
			GameIDs.Instance.Salad = true;
			GameIDs.Instance.Meat = true;
			GameIDs.Instance.Cheese = true;
			GameIDs.Instance.Addons = true;
			
			// The flags must be set before this call, because DisableLocks reads them to decide
			// what to hide.
			DisableLocks();
			
			DialogScript.Instance.AlertView("Purchase Successfull");
			GA.Instance.GAEventStore("UnlockEverything");
		}
		
		else if(transaction.Equals("com.lunch.box.maker.adsfree"))
		{
			GameIDs.Instance.Adsfree = true;
			DisableLocks();
			
			DialogScript.Instance.AlertView("Ads Free Purchase Successfull");
			GA.Instance.GAEventStore("AdsFreeUnlock");
		}
		
		else if(transaction.Equals("com.lunch.box.maker.drink"))
		{
			GameIDs.Instance.Drink = true;
			DisableLocks();
			
			DialogScript.Instance.AlertView("Drink items Purchase Successfull");
			GA.Instance.GAEventStore("DrinksUnlock");
		}
		
		else if(transaction.Equals("com.lunch.box.maker.sauce"))
		{
			GameIDs.Instance.Sauce = true;
			DisableLocks();
			
			DialogScript.Instance.AlertView("Sauce items Purchase Successfull");
			GA.Instance.GAEventStore("SauceUnlock");
		}
		
		else if(transaction.Equals("com.lunch.box.maker.lunchbox"))
		{
			GameIDs.Instance.Lunchbox = true;
			DisableLocks();
			
			DialogScript.Instance.AlertView("Lunch Box items Purchase Successfull");
			GA.Instance.GAEventStore("LunchboxUnlock");
		}
		
		else if(transaction.Equals("com.lunch.box.maker.salad"))
		{
			GameIDs.Instance.Salad = true;
			DisableLocks();
			
			DialogScript.Instance.AlertView("Salad items Purchase Successfull");
			GA.Instance.GAEventStore("SaladUnlock");
		}
		
		else if(transaction.Equals("com.lunch.box.maker.addons"))
		{
			GameIDs.Instance.Addons = true;
			DisableLocks();
			
			DialogScript.Instance.AlertView("Addons Purchase Successfull");
			GA.Instance.GAEventStore("AddonsUnlock");
		}
		
		else if(transaction.Equals("com.lunch.box.maker.meat"))
		{
			GameIDs.Instance.Meat = true;
			DisableLocks();
			
			DialogScript.Instance.AlertView("Meat items Purchase Successfull");
			GA.Instance.GAEventStore("MeatUnlock");
		}
		
		else if(transaction.Equals("com.lunch.box.maker.cheese"))
		{
			GameIDs.Instance.Cheese = true;
			DisableLocks();
			
			DialogScript.Instance.AlertView("Cheese Items Purchase Successfull");
			GA.Instance.GAEventStore("CheeseUnlock");
		}
	}


	// Use this for initialization
	void Start () 
	{
		// Applies the ownership already stored in GameIDs at scene start, before any purchase
		// event arrives.
		DisableLocks();
	}
	


	/// <summary>
	/// Each handler added here is removed in OnDisable. Keeping the two lists paired stops the
	/// static billing events from calling into a disabled or destroyed listener.
	/// </summary>
	void OnEnable()
	{
		IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent += purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent += purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent += transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent += transactionRestoreFailedEvent;
	}
	
	void OnDisable()
	{
		IABAndroidManager.billingSupportedEvent -= billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent -= purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent -= purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent -= purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent -= purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent -= transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent -= transactionRestoreFailedEvent;
	}
	
	
	void billingSupportedEvent( bool isSupported )
	{
		Debug.Log( "billingSupportedEvent: " + isSupported );
	}
	
	void purchaseSignatureVerifiedEvent( string signedData, string signature )
	{
		Debug.Log( "purchaseSignatureVerifiedEvent. signedData: " + signedData + ", signature: " + signature );
	}
	
	
	/// <summary>
	/// This is the only handler that changes game state, and it passes the product id straight to
	/// UnlockObjects.
	/// </summary>
	void purchaseSucceededEvent( string productId)
	{
		Debug.Log( "purchaseSucceededEvent: " + productId );
		
		
		UnlockObjects(productId);
	}
	
	void purchaseCancelledEvent( string productId)
	{
		Debug.Log( "purchaseCancelledEvent: " + productId );
	}
	
	/// <summary>
	/// Refunds are only logged, and no ownership flag is cleared here.
	/// </summary>
	void purchaseRefundedEvent( string productId)
	{
		Debug.Log( "purchaseRefundedEvent: " + productId );
	}
	
	void purchaseFailedEvent( string productId)
	{
		Debug.Log( "purchaseFailedEvent: " + productId );
	}
	
	
	/// <summary>
	/// This shows a confirmation only; the handler sets no flag.
	/// </summary>
	void transactionsRestoredEvent()
	{
		Debug.Log( "transactionsRestoredEvent" );
		DialogScript.Instance.AlertView("Restore Purchase Successfull");
	}
	
	void transactionRestoreFailedEvent( string error )
	{
		Debug.Log( "transactionRestoreFailedEvent: " + error );
	}
}
