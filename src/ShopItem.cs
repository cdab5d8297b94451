using UnityEngine;

/// <summary>
/// An item of the shop, bought once for its price in crystals (the "coins" key).
/// </summary>
public abstract class ShopItem : MonoBehaviour
{
	public string itemName;
	public int price;

	void Start()
	{
		setupBoughtUi(SettingsManager.isItemBought(itemName));
	}

	/// <summary>
	/// The item's button: a bought item is used, another is bought when the crystals suffice.
	/// </summary>
	public void onItemClicked()
	{
		if (SettingsManager.isItemBought(itemName)){
			onBoughtItemClicked();
			return;
		}

		int coins = PlayerPrefs.GetInt("coins");
		if (coins < price)
			return;

		PlayerPrefs.SetInt("coins", coins - price);
		SettingsManager.setItemBought(itemName);
		setupBoughtUi(true);
	}

	public abstract void setupBoughtUi(bool isBought);
	public abstract void onBoughtItemClicked();
}
