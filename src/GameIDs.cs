/*
 * Holds the app's store product identifiers and its ad-network and analytics settings, and tracks
 * which purchases are unlocked. Each bool property reads and writes a PlayerPrefs integer keyed by
 * the matching short-name constant, so unlock state persists between sessions and is shared by any
 * caller. The class is reached through the lazily created Instance, and the private constructor
 * blocks any other creation.
 */
using UnityEngine;

public class GameIDs
{

	// In App Purchases
	public const string CHEESE_ID = "com.lunch.box.maker.cheese";
	/// <summary>
	/// The short names, not the _ID strings, are the PlayerPrefs keys used by the properties below.
	/// </summary>
	public const string CHEESE = "Cheese";

	public const string MEAT_ID = "com.lunch.box.maker.meat";
	public const string MEAT = "Meat";

	public const string SALAD_ID = "com.lunch.box.maker.salad";
	public const string SALAD = "Salad";

	public const string LUNCHBOX_ID = "com.lunch.box.maker.lunchbox";
	public const string LUNCHBOX = "LunchBox";

	public const string SAUCE_ID = "com.lunch.box.maker.sauce";
	public const string SAUCE = "Sauce";

	public const string DRINK_ID = "com.lunch.box.maker.drink";
	public const string DRINK = "Backgrounds";

	public const string ADDONS_ID = "com.lunch.box.maker.addons";
	public const string ADDONS = "Addons";

	public const string ALL_ID = "com.lunch.box.maker.all";
	public const string ALL = "All";

	public const string ADSFREE_ID = "com.lunch.box.maker.adsfree";
	public const string ADSFREE = "Adsfree";

	/// <summary>
	/// These settings are static fields rather than constants, so they can be reassigned at
	/// runtime; GA copies the version and the Android analytics id in its Start.
	/// </summary>
	public static string ANDROID_INAPP_PURCHASE_KEY = "YOUR_ANDROID_INAPP_PURCHASE_KEY";

	// Ad - network & Analytics info
	public static string GOOGLE_ANALYTICS_ID_IOS = "UA-00000000-1";
	public static string GOOGLE_ANALYTICS_ID_ANDROID = "UA-00000000-2";

	public static string APP_VERSION_NO = "1.0";

	public static string CHART_BOOST_APP_ID = "YOUR_CHARTBOOST_APP_ID";
	public static string CHART_BOOST_APP_SIGNATURES = "YOUR_CHARTBOOST_APP_SIGNATURE";

	public static string ADMOB_APP_ID_IOS = "YOUR_ADMOB_APP_ID_IOS";
	public static string ADMOB_APP_ID_ANDROID = "YOUR_ADMOB_APP_ID_ANDROID";

	public static string APPLOVIN_APP_ID_IOS = "YOUR_APPLOVIN_SDK_KEY";
	public static string APPLOVIN_APP_ID_ANDROID = "YOUR_APPLOVIN_SDK_KEY";

	private static GameIDs instance;

	// I-aps
	public bool Cheese
	{
		get
		{
			// A missing key reads as 0, so an item never bought reports false; any stored value
			// other than 1 also counts as false.
			return PlayerPrefs.GetInt (CHEESE) == 1 ? true : false;
		}
		set 
		{
			// Writes 1 or 0, matching the getter's test for exactly 1.
			if (value) {
				PlayerPrefs.SetInt (CHEESE, 1);
			} else {
				PlayerPrefs.SetInt (CHEESE, 0);
			}
		}
	}

	public bool Meat
	{
		get
		{
			return PlayerPrefs.GetInt (MEAT) == 1 ? true : false;
		}
		set 
		{
			if (value) {
				PlayerPrefs.SetInt (MEAT, 1);
			} else {
				PlayerPrefs.SetInt (MEAT, 0);
			}
		}
	}

	public bool Salad
	{
		get
		{
			return PlayerPrefs.GetInt (SALAD) == 1 ? true : false;
		}
		set 
		{
			if (value) {
				PlayerPrefs.SetInt (SALAD, 1);
			} else {
				PlayerPrefs.SetInt (SALAD, 0);
			}
		}
	}

	public bool Lunchbox
	{
		get
		{
			return PlayerPrefs.GetInt (LUNCHBOX) == 1 ? true : false;
		}
		set 
		{
			if (value) {
				PlayerPrefs.SetInt (LUNCHBOX, 1);
			} else {
				PlayerPrefs.SetInt (LUNCHBOX, 0);
			}
		}
	}

	public bool Sauce
	{
		get
		{
			return PlayerPrefs.GetInt (SAUCE) == 1 ? true : false;
		}
		set 
		{
			if (value) {
				PlayerPrefs.SetInt (SAUCE, 1);
			} else {
				PlayerPrefs.SetInt (SAUCE, 0);
			}
		}
	}

	public bool Drink
	{
		get
		{
			return PlayerPrefs.GetInt (DRINK) == 1 ? true : false;
		}
		set 
		{
			if (value) {
				PlayerPrefs.SetInt (DRINK, 1);
			} else {
				PlayerPrefs.SetInt (DRINK, 0);
			}
		}
	}

	public bool Addons
	{
		get
		{
			return PlayerPrefs.GetInt (ADDONS) == 1 ? true : false;
		}
		set 
		{
			if (value) {
				PlayerPrefs.SetInt (ADDONS, 1);
			} else {
				PlayerPrefs.SetInt (ADDONS, 0);
			}
		}
	}

	/// <summary>
	/// All is stored under its own key; the shown getters neither derive it from nor feed it into
	/// the individual items.
	/// </summary>
	public bool All
	{
		get
		{
			return PlayerPrefs.GetInt (ALL) == 1 ? true : false;
		}
		set 
		{
			if (value) {
				PlayerPrefs.SetInt (ALL, 1);
			} else {
				PlayerPrefs.SetInt (ALL, 0);
			}
		}
	}

	public bool Adsfree
	{
		get
		{
			return PlayerPrefs.GetInt (ADSFREE) == 1 ? true : false;
		}
		set 
		{
			if (value) {
				PlayerPrefs.SetInt (ADSFREE, 1);
			} else {
				PlayerPrefs.SetInt (ADSFREE, 0);
			}
		}
	}

	/// <summary>
	/// Created on first access and kept in a static field; since all state lives in PlayerPrefs,
	/// the object holds no data of its own.
	/// </summary>
	public static GameIDs Instance
	{
		get
		{
			if(instance == null){
				instance = new GameIDs();
			}
			return instance;
		}
	}

	private GameIDs()
	{

	}
}
