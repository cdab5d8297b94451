/*
 * Swaps a buy panel for a replacement panel once the character pack is owned, and on purchase
 * unlocks every card in dragonCards. Awake restores the swapped state on later loads from the
 * bought flags in SettingsManager, and OnItemPurchased writes those flags.
 */
using UnityEngine;

/// <summary>
/// Открывает доступ к персонажу на покупке игстом пака.
/// </summary>
public class CharacterPackPurchaser : PurchasedCallback
{
    public GameObject buyUi;
    public GameObject replaceUi;

    public GameObject[] dragonCards;

    public string testCharacter = "ch115"; // для проверки (подходит любой префаб из списка)

    private void Awake()
    {
        if (SettingsManager.isItemBought(testCharacter)){
            buyUi.SetActive(false);
            replaceUi.SetActive(true);
            return;
        }

        // Owning any single card is enough to treat the whole pack as bought.
        foreach (var item in dragonCards){
            ShopItem shopItem = item.GetComponent<ShopItem>();
            if (SettingsManager.isItemBought(shopItem.itemName)){
                buyUi.SetActive(false);
                replaceUi.SetActive(true);
                return;
            }
        }
    }

    public override void OnItemPurchased(string itemId)
    {
        replaceUi.SetActive(true);
        buyUi.SetActive(false);

        foreach (var item in dragonCards){
            item.SetActive(true);
            var shopItem = item.GetComponent<ShopItem>();
            // Persisting the flag is what lets Awake show the replacement panel on the next load.
            SettingsManager.setItemBought(shopItem.itemName);
            shopItem.setupBoughtUi(true);
        }
    }
}
