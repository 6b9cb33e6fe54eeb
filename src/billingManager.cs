/*
 * Starts the GoogleIAB billing plugin with a key and queries inventory for four product ids.
 * PurchaiseDisableAds buys the disable_ads01 product.
 */
using UnityEngine;

public class billingManager : MonoBehaviour
{
	void Start()
	{
		// google billing
		string publicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init( publicKey );
		string[] skus = { "disable_ads01", "android.test.purchased", "com.prime31.managedproduct", "com.prime31.testsubscription" };
		GoogleIAB.queryInventory( skus );
	}
	
	public void PurchaiseDisableAds()
	{
		GoogleIAB.purchaseProduct("disable_ads01");
	}
}
