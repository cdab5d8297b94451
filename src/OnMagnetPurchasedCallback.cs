/*
 * Grants five magnets through SettingsManager and adds 1000 to the PlayerPrefs coins balance.
 */
using UnityEngine;

public class OnMagnetPurchasedCallback : PurchasedCallback
{
	public override void OnItemPurchased(string itemId)
	{
		SettingsManager.setMagnets (SettingsManager.getMagnets () + 5);

		int coins = PlayerPrefs.GetInt ("coins");
		PlayerPrefs.SetInt ("coins", coins + 1000);
	}
}
