// Stand-in for Google Play billing, which is not here: no store is reached, so every purchase is
// answered unpaid and nothing is granted.
using UnityEngine;

public static class GoogleIAB
{
	public static void purchaseProduct(string sku) { Debug.Log("GoogleIAB: " + sku + " not paid"); }
}
