using UnityEngine;

/// <summary>
/// Keeps the player's magnets, multipliers, revive candy, bought items and current character in PlayerPrefs.
/// </summary>
public static class SettingsManager
{
	public static int getMagnets() { return PlayerPrefs.GetInt("magnets"); }
	public static void setMagnets(int value) { PlayerPrefs.SetInt("magnets", value); }

	public static int getMultipliers() { return PlayerPrefs.GetInt("multipliers"); }
	public static void setMultipliers(int value) { PlayerPrefs.SetInt("multipliers", value); }

	public static int getRebornCandy() { return PlayerPrefs.GetInt("reborn_candy"); }
	public static void setRebornCandy(int value) { PlayerPrefs.SetInt("reborn_candy", value); }

	public static bool isItemBought(string itemName) { return PlayerPrefs.GetInt("bought_" + itemName) == 1; }
	public static void setItemBought(string itemName) { PlayerPrefs.SetInt("bought_" + itemName, 1); }

	public static string getCurrentChar() { return PlayerPrefs.GetString("current_char"); }
	public static void setCurrentChar(string itemName) { PlayerPrefs.SetString("current_char", itemName); }
}
