/*
 * Grants twenty reborn candies through SettingsManager and adds 2000 to the PlayerPrefs coins
 * balance.
 */
using UnityEngine;

public class RebornPackPurchasedCallback : PurchasedCallback
{
	public override void OnItemPurchased(string itemId)
	{
		SettingsManager.setRebornCandy (SettingsManager.getRebornCandy () + 20);

		int coins = PlayerPrefs.GetInt ("coins");
		PlayerPrefs.SetInt ("coins", coins + 2000);
	}
}
