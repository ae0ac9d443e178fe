using UnityEngine;

// the player's coins (gold) and cash as saved
public static class ServerPreference
{
	public static int GetGold() { return PlayerPrefs.GetInt("Gold"); }
	public static int GetCash() { return PlayerPrefs.GetInt("Cash"); }
	public static void AddGold(int gold) { PlayerPrefs.SetInt("Gold", GetGold() + gold); }
	public static void AddCash(int cash) { PlayerPrefs.SetInt("Cash", GetCash() + cash); }
}
