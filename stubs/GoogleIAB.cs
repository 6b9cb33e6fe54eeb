// Stand-in for Prime31's Google Play billing plugin (GoogleIAB): no store is reached, so every
// purchase fails as unpaid. It prints what was asked and sets nothing.
using System;

public static class GoogleIAB
{
	public static void init(string publicKey)
	{
		Console.WriteLine("GoogleIAB: billing started");
	}

	public static void queryInventory(string[] skus)
	{
		Console.WriteLine("GoogleIAB: inventory asked for " + string.Join(", ", skus));
	}

	public static void purchaseProduct(string sku)
	{
		Console.WriteLine("GoogleIAB: purchase of " + sku + " failed: unpaid");
	}
}
