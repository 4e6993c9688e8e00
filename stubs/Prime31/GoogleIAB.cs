// Stand-in for Prime31's Google Play billing plugin: it answers unpaid; only a test's own call sets it to pay.
using System;
using UnityEngine;

public static class GoogleIAB
{
	// Set by tests alone: the next purchases are paid.
	public static bool pays;
	// Raised with the product id of a paid purchase.
	public static event Action<string> purchaseSucceeded;

	public static void init(string publicKey) { }
	public static void queryInventory(string[] skus) { }
	public static void purchaseProduct(string sku)
	{
		if (!pays) { Debug.Log("GoogleIAB: purchase of " + sku + " was not paid"); return; }
		Debug.Log("GoogleIAB: purchase of " + sku + " paid");
		if (purchaseSucceeded != null) purchaseSucceeded(sku);
	}
}
