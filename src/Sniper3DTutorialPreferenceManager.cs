using UnityEngine;

// which tutorials the player has been through, saved
public static class Sniper3DTutorialPreferenceManager
{
	public static bool GetHasBeenThroughGamePlayTutorial() { return PlayerPrefs.GetInt("GamePlayTutorial") == 1; }
	public static void SetHasBeenThroughGamePlayTutorial(bool done) { PlayerPrefs.SetInt("GamePlayTutorial", done ? 1 : 0); }
	public static bool GetHasBeenThroughGamePlayTutorial2() { return PlayerPrefs.GetInt("GamePlayTutorial2") == 1; }
	public static void SetHasBeenThroughGamePlayTutorial2(bool done) { PlayerPrefs.SetInt("GamePlayTutorial2", done ? 1 : 0); }
	public static bool GetHasBeenThroughGamePlayTutorial3() { return PlayerPrefs.GetInt("GamePlayTutorial3") == 1; }
	public static void SetHasBeenThroughGamePlayTutorial3(bool done) { PlayerPrefs.SetInt("GamePlayTutorial3", done ? 1 : 0); }
	public static bool GetHasBeenThroughStickyBombTutorial() { return PlayerPrefs.GetInt("StickyBombTutorial") == 1; }
	public static void SetHasBeenThroughStickyBombTutorial(bool done) { PlayerPrefs.SetInt("StickyBombTutorial", done ? 1 : 0); }
	public static void SetHasBeenThroughMenuTutorial(bool done) { PlayerPrefs.SetInt("MenuTutorial", done ? 1 : 0); }
}
