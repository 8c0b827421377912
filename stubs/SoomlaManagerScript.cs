// Stand-in for the in-app store (billing) the kiosk asks about paid games. It answers unpaid:
// nothing is bought, a purchase is never started. Only a test's own call to MarkBought marks an
// item as bought.
using System.Collections.Generic;

public static class SoomlaManagerScript
{
	private static readonly HashSet<string> bought = new HashSet<string> ();

	public static bool IsItemPurchased (string itemId)
	{
		return bought.Contains (itemId);
	}

	public static bool NonConsumableItemExists (string itemId)
	{
		return bought.Contains (itemId);
	}

	public static bool BuyItem (string itemId)
	{
		UnityEngine.Debug.Log ("store: " + itemId + " not bought");
		return false;
	}

	public static string PurchaseStartedItemId ()
	{
		return string.Empty;
	}

	public static void RestoreTransactions (bool flag)
	{
	}

	public static void MarkBought (string itemId)
	{
		bought.Add (itemId);
	}
}
