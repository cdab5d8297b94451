// Plays the engine's part: builds the scene, sends Awake and Start, then reads the player's
// commands from standard input and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using MoreMountains.InfiniteRunnerEngine;
using MoreMountains.Tools;
using UnityEngine;

var objects = new List<GameObject>();
var shop = new Dictionary<string, ShopItem>();
var products = new Dictionary<string, PurchasedCallback>();
GameObject make(string name)
{
	objects.Add(new GameObject(name));
	return objects[^1];
}
GameObject item<T>(string name, int price, params string[] children) where T : ShopItem, new()
{
	var gameObject = make(name);
	foreach (var child in children) new GameObject(child).transform.SetParent(gameObject.transform);
	var shopItem = gameObject.AddComponent<T>();
	shopItem.itemName = name;
	shopItem.price = price;
	shop[name] = shopItem;
	return gameObject;
}
void pack<T>(string productId) where T : PurchasedCallback, new() => products[productId] = make(productId).AddComponent<T>();

var cards = new[] { "ch115", "ch116", "ch117" }.Select((name, i) => item<CharacterShopItem>(name, 100 * (i + 1), "Gems", "Lock", "SelectedStar")).ToArray();
item<LocationShopItem>("forest", 100, "Price", "Lock");
item<LocationShopItem>("volcano", 500, "Price", "Lock");
var characterPack = make("characters").AddComponent<CharacterPackPurchaser>();
characterPack.buyUi = make("BuyView");
var replaceUi = characterPack.replaceUi = make("ReplaceView");
replaceUi.SetActive(false);
characterPack.dragonCards = cards;
products["characters"] = characterPack;
pack<OnCrystalsPackPurchasedCallback>("crystals");
pack<OnMagnetPurchasedCallback>("magnet");
pack<OnMultiplierPurchasedCallback>("multiplier");
pack<OnCandyPurchasedCallback>("candy");
pack<RebornPackPurchasedCallback>("reborn");
pack<AdventurePackPusrchasedCallback>("adventure");
var popup = make("GiftPopup");
popup.SetActive(false);
var gifter = make("CrystalGifter").AddComponent<CrystalGifter>();
gifter.confirm = popup;
make("Level").AddComponent<LevelManager>();
var player = make("Player");
var body = player.AddComponent<RigidbodyInterface>();
var mover = player.AddComponent<LeftRightMove>();
var coin = make("Coin").AddComponent<Coin>().gameObject;
var speedBonus = make("SpeedBonus").AddComponent<SpeedBonus>().gameObject;

foreach (var gameObject in objects) gameObject.SendMessage("Awake");
foreach (var gameObject in objects) gameObject.SendMessage("Start");

string line;
while ((line = Console.ReadLine()) != null)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	var arg = words.Length > 1 ? words[1] : "";
	switch (words.FirstOrDefault())
	{
		case "buy" when products.ContainsKey(arg):
			if (Store.Purchase(arg)) products[arg].OnItemPurchased(arg);
			else Console.WriteLine($"store: {arg} is not paid, nothing is granted");
			break;
		case "click" when shop.ContainsKey(arg): shop[arg].onItemClicked(); break;
		case "gift":
			if (!popup.activeSelf) break;
			gifter.give();
			popup.SetActive(false);
			break;
		case "pick" when arg == "coin": coin.SendMessage("OnTriggerEnter"); break;
		case "pick" when arg == "speed": speedBonus.SendMessage("OnTriggerEnter"); break;
		case "left": mover.LeftOngoing(); break;
		case "right": mover.RightOngoing(); break;
		case "frame" when int.TryParse(words.Length > 1 ? arg : "1", out var frames):
			for (; frames > 0; frames--)
				foreach (var gameObject in objects) gameObject.SendMessage("Update");
			break;
		default: Console.WriteLine($"unknown command, product or item: {line}"); break;
	}
	PlayerPrefs.Save();
	Console.WriteLine($"crystals {PlayerPrefs.GetInt("coins")} magnets {SettingsManager.getMagnets()} multipliers {SettingsManager.getMultipliers()} candy {SettingsManager.getRebornCandy()} bought [{string.Join(" ", shop.Keys.Where(SettingsManager.isItemBought))}] character '{SettingsManager.getCurrentChar()}' pack view {(replaceUi.activeSelf ? "replace" : "buy")} popup {popup.activeSelf} points {GameManager.Instance.Points} coins {GameManager.Instance.Coins} speed {LevelManager.Instance.Speed} velocity {body.Velocity.x:F2} scene '{LoadingSceneManager.SceneToLoad}'");
}
