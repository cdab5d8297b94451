using System;
using MoreMountains.InfiniteRunnerEngine;
using MoreMountains.Tools;
using UnityEngine;
using Xunit;

public class ScriptsTests
{
	public ScriptsTests() => PlayerPrefs.DeleteAll();

	static T item<T>(string name, int price = 100) where T : ShopItem, new()
	{
		var gameObject = new GameObject(name);
		foreach (var child in new[] { "Gems", "Lock", "SelectedStar", "Price" })
			new GameObject(child).transform.SetParent(gameObject.transform);
		var shopItem = gameObject.AddComponent<T>();
		shopItem.itemName = name;
		shopItem.price = price;
		gameObject.SendMessage("Start");
		return shopItem;
	}

	static bool shows(ShopItem shopItem, string child) => shopItem.transform.Find(child).gameObject.activeSelf;

	static CharacterPackPurchaser characterPack(params ShopItem[] cards)
	{
		var pack = new GameObject("pack").AddComponent<CharacterPackPurchaser>();
		pack.buyUi = new GameObject("buy");
		pack.replaceUi = new GameObject("replace");
		pack.replaceUi.SetActive(false);
		pack.dragonCards = Array.ConvertAll(cards, card => card.gameObject);
		pack.gameObject.SendMessage("Awake");
		return pack;
	}

	static void checkPack<T>(int crystals, int magnets, int multipliers, int candy) where T : PurchasedCallback, new()
	{
		PlayerPrefs.SetInt("coins", 7);
		SettingsManager.setMagnets(1);
		SettingsManager.setMultipliers(2);
		SettingsManager.setRebornCandy(3);
		new GameObject("pack").AddComponent<T>().OnItemPurchased("product");
		Assert.Equal(new[] { 7 + crystals, 1 + magnets, 2 + multipliers, 3 + candy },
			new[] { PlayerPrefs.GetInt("coins"), SettingsManager.getMagnets(), SettingsManager.getMultipliers(), SettingsManager.getRebornCandy() });
	}

	[Fact]
	public void EachPackGrantsItsContents()
	{
		checkPack<OnCrystalsPackPurchasedCallback>(5000, 0, 0, 0);
		checkPack<OnMagnetPurchasedCallback>(1000, 5, 0, 0);
		checkPack<OnMultiplierPurchasedCallback>(1000, 0, 5, 0);
		checkPack<OnCandyPurchasedCallback>(1000, 0, 0, 5);
		checkPack<RebornPackPurchasedCallback>(2000, 0, 0, 20);
		checkPack<AdventurePackPusrchasedCallback>(2000, 10, 10, 0);
	}

	[Fact]
	public void CharacterPackUnlocksEveryCard()
	{
		var card = item<CharacterShopItem>("dragon");
		card.gameObject.SetActive(false);
		var pack = characterPack(card);
		pack.OnItemPurchased("characters");
		Assert.True(card.gameObject.activeSelf && SettingsManager.isItemBought("dragon") && !shows(card, "Gems") && !shows(card, "Lock"));
		Assert.True(pack.replaceUi.activeSelf && !pack.buyUi.activeSelf);
	}

	[Fact]
	public void CharacterPackShowsTheReplaceViewWhenACharacterIsOwned()
	{
		var card = item<CharacterShopItem>("dragon");
		Assert.True(characterPack(card).buyUi.activeSelf);
		SettingsManager.setItemBought("dragon");
		Assert.True(characterPack(card).replaceUi.activeSelf);
		PlayerPrefs.DeleteAll();
		SettingsManager.setItemBought("ch115");
		Assert.False(characterPack(card).buyUi.activeSelf);
	}

	[Fact]
	public void ItemIsBoughtOnlyWithEnoughCrystals()
	{
		var location = item<LocationShopItem>("volcano", 500);
		PlayerPrefs.SetInt("coins", 499);
		location.onItemClicked();
		Assert.True(shows(location, "Price") && shows(location, "Lock") && PlayerPrefs.GetInt("coins") == 499);
		PlayerPrefs.SetInt("coins", 600);
		location.onItemClicked();
		Assert.True(!shows(location, "Price") && !shows(location, "Lock") && SettingsManager.isItemBought("volcano"));
		Assert.Equal(100, PlayerPrefs.GetInt("coins"));
	}

	[Fact]
	public void ClickedCharacterIsCurrentUntilAnotherIsChosen()
	{
		SettingsManager.setItemBought("dragon1");
		SettingsManager.setItemBought("dragon2");
		var first = item<CharacterShopItem>("dragon1");
		first.onItemClicked();
		Assert.True(SettingsManager.getCurrentChar() == "dragon1" && shows(first, "SelectedStar"));
		item<CharacterShopItem>("dragon2").onItemClicked();
		first.gameObject.SendMessage("Update");
		Assert.False(shows(first, "SelectedStar"));
	}

	[Fact]
	public void ClickedLocationIsLoaded()
	{
		SettingsManager.setItemBought("forest");
		item<LocationShopItem>("forest").onItemClicked();
		Assert.Equal("forest", LoadingSceneManager.SceneToLoad);
	}

	static CrystalGifter gifter(int[] hours)
	{
		var crystalGifter = new GameObject("gifter").AddComponent<CrystalGifter>();
		crystalGifter.confirm = new GameObject("confirm");
		crystalGifter.confirm.SetActive(false);
		crystalGifter.hoursOfGift = hours;
		crystalGifter.Awake();
		return crystalGifter;
	}

	[Fact]
	public void FirstRunStampsTheTimeAndSchedulesNotifications()
	{
		LocalNotification.Scheduled.Clear();
		Assert.False(gifter(new[] { 0, 12, 23 }).confirm.activeSelf);
		Assert.InRange(long.Parse(PlayerPrefs.GetString("coins_gift")), DateTime.Now.AddMinutes(-1).Ticks, DateTime.Now.Ticks);
		Assert.Equal(3, LocalNotification.Scheduled.Count);
		foreach (var delay in LocalNotification.Scheduled.Values)
			Assert.InRange(delay, TimeSpan.Zero, TimeSpan.FromDays(1));
	}

	[Fact]
	public void GiftIsOfferedOnceAGiftHourHasPassedUntilGiven()
	{
		var now = DateTime.Now;
		PlayerPrefs.SetInt("coins_gift_first", 0);
		PlayerPrefs.SetString("coins_gift", now.AddDays(1).Ticks.ToString());
		var crystalGifter = gifter(new[] { now.Hour });
		Assert.False(crystalGifter.confirm.activeSelf);
		PlayerPrefs.SetString("coins_gift", now.Date.AddHours(now.Hour).AddMinutes(-1).Ticks.ToString());
		crystalGifter.gameObject.SendMessage("Update");
		Assert.True(crystalGifter.confirm.activeSelf);
		crystalGifter.give();
		crystalGifter.confirm.SetActive(false);
		crystalGifter.gameObject.SendMessage("Update");
		Assert.False(crystalGifter.confirm.activeSelf);
		Assert.Equal(100, PlayerPrefs.GetInt("coins"));
	}

	[Fact]
	public void CoinPickedAddsPointsAndOneCoin()
	{
		var coin = new GameObject("coin");
		coin.AddComponent<Coin>();
		var points = GameManager.Instance.Points;
		var coins = GameManager.Instance.Coins;
		coin.SendMessage("OnTriggerEnter");
		Assert.True(GameManager.Instance.Points == points + 10 && GameManager.Instance.Coins == coins + 1 && !coin.activeSelf);
	}

	[Fact]
	public void SpeedBonusMultipliesTheLevelSpeedForItsDuration()
	{
		LevelManager.Instance = null;
		var bonus = new GameObject("bonus").AddComponent<SpeedBonus>();
		bonus.gameObject.SendMessage("OnTriggerEnter");
		var level = new GameObject("level");
		level.AddComponent<LevelManager>();
		level.SendMessage("Awake");
		new GameObject("bonus").AddComponent<SpeedBonus>().gameObject.SendMessage("OnTriggerEnter");
		Assert.Equal(20, LevelManager.Instance.Speed);
		for (float time = 0; time <= bonus.EffectDuration; time += Time.deltaTime)
			level.SendMessage("Update");
		Assert.Equal(10, LevelManager.Instance.Speed);
	}

	[Fact]
	public void LeftAndRightPushTheBody()
	{
		var player = new GameObject("player");
		var body = player.AddComponent<RigidbodyInterface>();
		var move = player.AddComponent<LeftRightMove>();
		player.SendMessage("Awake");
		move.LeftOngoing();
		Assert.Equal(-5 * Time.deltaTime, body.Velocity.x);
		move.RightOngoing();
		move.RightOngoing();
		Assert.Equal(5 * Time.deltaTime, body.Velocity.x);
	}
}
