/*
 * Grants five reborn candies through SettingsManager and adds 1000 to the PlayerPrefs coins
 * balance.
 */
using UnityEngine;

public class OnCandyPurchasedCallback : PurchasedCallback
{
	public override void OnItemPurchased(string itemId)
	{
		SettingsManager.setRebornCandy (SettingsManager.getRebornCandy () + 5);

		int coins = PlayerPrefs.GetInt ("coins");
		PlayerPrefs.SetInt ("coins", coins + 1000);
	}
}
