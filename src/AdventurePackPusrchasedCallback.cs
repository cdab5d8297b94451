/*
 * Grants the pack: ten magnets and ten multipliers through SettingsManager, and 2000 more on the
 * PlayerPrefs coins balance.
 */
using UnityEngine;

public class AdventurePackPusrchasedCallback : PurchasedCallback
{
	public override void OnItemPurchased(string itemId)
	{
		SettingsManager.setMagnets (SettingsManager.getMagnets () + 10);
		SettingsManager.setMultipliers (SettingsManager.getMultipliers () + 10);

		int coins = PlayerPrefs.GetInt ("coins");
		PlayerPrefs.SetInt ("coins", coins + 2000);
	}
}
