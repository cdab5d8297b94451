/*
 * Location card that hides its price and lock once owned. Clicking an owned card loads the scene
 * named by its itemName.
 */
using UnityEngine;

public class LocationShopItem : ShopItem
{
    public override void setupBoughtUi(bool isBought)
    {
        transform.Find("Price").gameObject.SetActive(!isBought);
        transform.Find("Lock").gameObject.SetActive(!isBought);
    }

    public override void onBoughtItemClicked()
    {
        MoreMountains.InfiniteRunnerEngine.LoadingSceneManager.LoadScene(itemName);
    }
}
