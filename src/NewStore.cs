/*
 * Routes named UI button clicks to store actions: each of Buy1 to Buy6 starts a GoogleIAB purchase
 * of the matching InAppPurchaseManager.allSkus entry, and close hides StoreObj.
 */
using UnityEngine;

public class NewStore : MonoBehaviour {
	public GameObject StoreObj;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Names map to zero-based SKU indexes, so Buy3 buys allSkus[2]; unmatched names do nothing.
	/// </summary>
	public void Buttons(string ClickedButton)
	{
		if (ClickedButton == "Buy1")
		{
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [0]);
		}
		if (ClickedButton == "Buy2")
		{
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [1]);
		}
		if (ClickedButton == "Buy3")
		{
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [2]);
		}
		if (ClickedButton == "Buy4")
		{
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [3]);
		}
		if (ClickedButton == "Buy5")
		{
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [4]);
		}
		if (ClickedButton == "Buy6")
		{
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [5]);
		}
		if (ClickedButton == "close")
		{
			StoreObj.SetActive(false);
		}
	}
}
