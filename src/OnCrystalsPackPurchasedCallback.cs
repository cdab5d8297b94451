/*
 * Adds 5000 to the coins balance stored in PlayerPrefs on purchase.
 */
using UnityEngine;

public class OnCrystalsPackPurchasedCallback : PurchasedCallback
{
	public override void OnItemPurchased(string itemId)
	{
		int coins = PlayerPrefs.GetInt ("coins");
		PlayerPrefs.SetInt ("coins", coins + 5000);
	}
}
