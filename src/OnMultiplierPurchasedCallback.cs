/*
 * Grants five multipliers through SettingsManager and adds 1000 to the PlayerPrefs coins balance.
 */
using UnityEngine;

public class OnMultiplierPurchasedCallback : PurchasedCallback
{
	public override void OnItemPurchased(string itemId)
	{
		SettingsManager.setMultipliers (SettingsManager.getMultipliers () + 5);

		int coins = PlayerPrefs.GetInt ("coins");
		PlayerPrefs.SetInt ("coins", coins + 1000);
	}
}
