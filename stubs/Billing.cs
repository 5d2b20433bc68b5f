// Stand-in for the Android in-app billing plug-in (IABAndroid, IABAndroidManager). There is no store
// here, so it answers unpaid: a purchase is cancelled. Only a test's own call to SetPaying(true)
// makes it pay; then a purchase succeeds, and a restore raises the purchase again for each product
// paid in this run, then transactionsRestoredEvent.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class IABAndroid
{
    static bool paying;
    static readonly List<string> paid = new List<string>();

    // For tests only: nothing in the game, the example or the stand-ins calls it.
    public static void SetPaying(bool value) { paying = value; }

    public static void init(string publicKey) { Debug.Log("IABAndroid: init"); }

    public static void purchaseProduct(string productId)
    {
        Debug.Log("IABAndroid: purchase " + productId);
        if (paying) paid.Add(productId);
        IABAndroidManager.RaisePurchase(productId, paying);
    }

    public static void restoreTransactions()
    {
        Debug.Log("IABAndroid: restore");
        foreach (string productId in paid.ToArray()) IABAndroidManager.RaisePurchase(productId, true);
        IABAndroidManager.RaiseRestored();
    }
}

#pragma warning disable 0067 // events of the plug-in that this stand-in never raises
public static class IABAndroidManager
{
    public static event Action<bool> billingSupportedEvent;
    public static event Action<string, string> purchaseSignatureVerifiedEvent;
    public static event Action<string> purchaseSucceededEvent;
    public static event Action<string> purchaseCancelledEvent;
    public static event Action<string> purchaseRefundedEvent;
    public static event Action<string> purchaseFailedEvent;
    public static event Action transactionsRestoredEvent;
    public static event Action<string> transactionRestoreFailedEvent;

    internal static void RaisePurchase(string productId, bool succeeded)
    {
        Action<string> handler = succeeded ? purchaseSucceededEvent : purchaseCancelledEvent;
        if (handler != null) handler(productId);
    }

    internal static void RaiseRestored()
    {
        if (transactionsRestoredEvent != null) transactionsRestoredEvent();
    }
}
