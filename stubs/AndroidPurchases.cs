// Stand-in for the Android billing plug-in (not the plug-in): there is no store here, so it answers
// unpaid. Nothing is ever bought, so nothing is restored, and a purchase says so in one line.
using System;

public static class AndroidPurchases
{
	public static void Load() { }

	public static void RestoreTransactions() { }

	public static bool HasPurchased(string productId)
	{
		return false;
	}

	public static void PurchaseItem(string productId)
	{
		Console.WriteLine("purchase " + productId + ": not paid, nothing bought");
	}
}
