/*
 * Shop card for a character that hides its Gems and Lock children once owned, and shows a star
 * while its itemName matches the current character in SettingsManager.
 */
using UnityEngine;

public class CharacterShopItem : ShopItem
{
    bool isCharacterSelected;

    public override void setupBoughtUi(bool isBought)
    {
        var currentChar = SettingsManager.getCurrentChar();
        isCharacterSelected = currentChar == itemName;
        updateItemSelected();

        transform.Find ("Gems").gameObject.SetActive (!isBought);
        transform.Find ("Lock").gameObject.SetActive (!isBought);
    }

    public override void onBoughtItemClicked()
    {
        SettingsManager.setCurrentChar(itemName);
        isCharacterSelected = true;
        updateItemSelected();
    }

    void updateItemSelected()
    {
        transform.Find ("SelectedStar").gameObject.SetActive (isCharacterSelected);
    }

    /// <summary>
    /// Polls every frame so the star clears when another card selects a different character. The
    /// child is only touched when the state changes.
    /// </summary>
    void Update()
    {
        var currentChar = SettingsManager.getCurrentChar();
        var newSelected = currentChar == itemName;

        if (newSelected != isCharacterSelected){
            isCharacterSelected = newSelected;
            updateItemSelected();
        }
    }
}
