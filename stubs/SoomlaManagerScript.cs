// Stand-in for the in-app store (billing) the kiosk asks about paid games. It answers unpaid:
// nothing is bought, a purchase is never started. Only a test's own call to SetBought marks an
// item as bought (or not).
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

	public static void SetBought (string itemId, bool isBought)
	{
		if (isBought)
			bought.Add (itemId);
		else
			bought.Remove (itemId);
	}
}
