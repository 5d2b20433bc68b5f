/*
 * Runs purchases and restores through BuyItems against a store that answers paid or unpaid. It
 * checks that StoreListner updates the matching GameIDs flags, lock objects and buy buttons, and
 * that DialogScript shows the alert text. A GA object is started so that purchases can log their
 * analytics event. Open attaches and starts the listener as a separate step, so a test can set
 * flags before its Start runs.
 */
using System;
using UnityEngine;
using Xunit;

public class StoreTests : IDisposable
{
    readonly GameObject store = Scene.Object("Store");
    readonly GameObject cheeseLock = Scene.Active("CheeseLock"), meatLock = Scene.Active("MeatLock");
    readonly GameObject dialog = Scene.Object("Dialog");
    readonly UILabel alert;
    readonly BuyItems buy;
    StoreListner listener;

    public StoreTests()
    {
        Scene.NewRound();
        GameIDs ids = GameIDs.Instance;
        // Every purchase flag starts cleared, including those NewRound leaves alone.
        ids.All = ids.Adsfree = ids.Cheese = ids.Meat = ids.Salad = ids.Sauce = ids.Addons = false;
        Scene.Script<GA>("GA", g => g.appName = "Lunch Box Maker").gameObject.SendMessage("Start");
        alert = Scene.Script<UILabel>("AlertLabel");
        Scene.Script<DialogScript>("DialogScript", d => { d.alertLabel = alert; d.dialog = dialog; });
        // BuyItems sits on the store object, where Open later adds the listener.
        buy = Scene.Add<BuyItems>(store);
    }

    // The store screen as the scene wires it: a lock per group (cheese and meat shown), a buy
    // button each.
    void Open()
    {
        listener = Scene.Add<StoreListner>(store, s =>
        {
            s.cheeseLocks = new[] { cheeseLock };
            s.meatLocks = new[] { meatLock };
            // Only the cheese and meat groups have lock objects; every other group gets an empty
            // array.
            s.adonsLocks = s.drinkLocks = s.lunchBoxLocks = s.saladLocks = s.sausaceLocks = new GameObject[0];
            s.adonBtn = Scene.Script<UIButton>("AdonBtn");
            s.cheeseBtn = Scene.Script<UIButton>("CheeseBtn");
            s.drinkBtn = Scene.Script<UIButton>("DrinkBtn");
            s.lunchBoxBtn = Scene.Script<UIButton>("LunchBoxBtn");
            s.meatBtn = Scene.Script<UIButton>("MeatBtn");
            s.saladBtn = Scene.Script<UIButton>("SaladBtn");
            s.sauceBtn = Scene.Script<UIButton>("SauceBtn");
            s.adsfreesBtn = Scene.Script<UIButton>("AdsfreeBtn");
            s.allBtn = Scene.Script<UIButton>("AllBtn");
        });
        store.SetActive(true);
        store.SendMessage("Start");
    }

    public void Dispose() { store.SetActive(false); }

    [Fact]
    public void UnpaidNothingUnlocks()
    {
        Open();
        // When unpaid, the store reports the cheese purchase as cancelled and nothing changes: no
        // flag, lock or button is updated and no dialog appears.
        string log = Scene.Logged(buy.PurchaseCheeseItems);
        Assert.Contains("purchaseCancelledEvent: com.lunch.box.maker.cheese", log);
        Assert.False(GameIDs.Instance.Cheese);
        Assert.True(cheeseLock.activeSelf && listener.cheeseBtn.isEnabled);
        Assert.False(dialog.activeSelf);
    }

    [Fact]
    public void BuyingUnlocksTheGroupAndAllUnlocksEverything()
    {
        Open();
        IABAndroid.SetPaying(true);
        // Paying for cheese unlocks that group alone, shows the dialog with its message and logs
        // an IAP event. Buying all then sets All, Meat and Adsfree and disables each buy button
        // checked.
        string log = Scene.Logged(buy.PurchaseCheeseItems);
        Assert.True(GameIDs.Instance.Cheese);
        Assert.False(GameIDs.Instance.Meat);
        Assert.False(cheeseLock.activeSelf || listener.cheeseBtn.isEnabled);
        Assert.True(meatLock.activeSelf && listener.meatBtn.isEnabled);
        Assert.True(dialog.activeSelf);
        Assert.Equal("Cheese Items Purchase Successfull", alert.text);
        Assert.Contains("ec=IAP&ea=IAPPurchase&el=IAP%20CheeseUnlock", log);

        buy.PurchaseAll();
        Assert.True(GameIDs.Instance.All && GameIDs.Instance.Meat && GameIDs.Instance.Adsfree);
        Assert.False(meatLock.activeSelf || listener.allBtn.isEnabled || listener.adsfreesBtn.isEnabled || listener.sauceBtn.isEnabled);
        Assert.Equal("Purchase Successfull", alert.text);
    }

    [Fact]
    public void RestoringUnlocksWhatWasPaidAgain()
    {
        Open();
        IABAndroid.SetPaying(true);
        buy.PurchaseMeatItems();
        // The meat flag and lock are put back by hand, so the following checks can pass only if
        // RestorePurchases undoes them.
        GameIDs.Instance.Meat = false;
        meatLock.SetActive(true);

        buy.RestorePurchases();
        Assert.True(GameIDs.Instance.Meat);
        Assert.False(meatLock.activeSelf);
        Assert.Equal("Restore Purchase Successfull", alert.text);
    }

    [Fact]
    public void AtStartWhatIsUnlockedHasNoLockAndNoBuyButton()
    {
        // Set before Open, so the listener's Start reads it.
        GameIDs.Instance.Meat = true;
        Open();
        Assert.False(meatLock.activeSelf || listener.meatBtn.isEnabled);
        Assert.True(cheeseLock.activeSelf && listener.cheeseBtn.isEnabled);
    }

    [Fact]
    public void UnlockedBoxShapesAndMilkPacksOpen()
    {
        // Set after the constructor's NewRound cleared them; with these flags, shape 4 and milk 5
        // are accepted like free ones.
        GameIDs.Instance.Lunchbox = true;
        GameIDs.Instance.Drink = true;
        LunchBoxScreens screens = new LunchBoxScreens();
        screens.shapeButtons[4].SendMessage("OnClick");
        Assert.Equal(GameConstants.pathTiffinShape + "4", GameManager.Instance.GetTiffinFinalShape());
        Assert.False(screens.shapes.activeSelf);
        screens.milkButtons[5].SendMessage("OnClick");
        Assert.Equal(GameConstants.pathMilk + "5", GameManager.Instance.GetSelectedMilkItemPath());
        Assert.True(screens.menu.activeSelf);
    }
}
