using UnityEngine;

// the player's saved settings and progress
public static class PreferenceManager
{
	public static bool AdsRemoved { get { return PlayerPrefs.GetInt("AdsRemoved") == 1; } set { PlayerPrefs.SetInt("AdsRemoved", value ? 1 : 0); } }
	public static int NumberOfTimesGameIsPlayed { get { return PlayerPrefs.GetInt("TimesPlayed"); } set { PlayerPrefs.SetInt("TimesPlayed", value); } }

	public static bool getSoundStatus() { return PlayerPrefs.GetInt("Sound", 1) == 1; }
	public static void setSoundStatus(bool on) { PlayerPrefs.SetInt("Sound", on ? 1 : 0); }
	public static int getPlayePower() { return PlayerPrefs.GetInt("PlayerPower", 100); }
	public static int getAirStrikeLevel() { return PlayerPrefs.GetInt("AirStrikeLevel", 1); }
	public static int getInvisiabilityLevel() { return PlayerPrefs.GetInt("InvisibilityLevel", 1); }
	public static int getMinesLevel() { return PlayerPrefs.GetInt("MinesLevel", 1); }

	public static int getLevelNumber() { return PlayerPrefs.GetInt("LevelNumber", 1); }
	public static void setLevelNumber(int level) { PlayerPrefs.SetInt("LevelNumber", level); }
	public static void setLatestLevel(int level) { PlayerPrefs.SetInt("LatestLevel", level); }
	public static int getRandomLevelNumber() { return PlayerPrefs.GetInt("RandomLevelNumber"); }
	public static void setRandomLevelNumber(int level) { PlayerPrefs.SetInt("RandomLevelNumber", level); }
	public static int getSpecialLevelNumber() { return PlayerPrefs.GetInt("SpecialLevelNumber", 1); }
	public static void setSpecialLevelNumber(int level) { PlayerPrefs.SetInt("SpecialLevelNumber", level); }
	public static bool GetHasFinishedLevel(int level) { return PlayerPrefs.GetInt("FinishedLevel" + level) == 1; }
	public static void SetHasFinishedLevel(int level, bool finished) { PlayerPrefs.SetInt("FinishedLevel" + level, finished ? 1 : 0); }
	public static int getHuntsNumber() { return PlayerPrefs.GetInt("Hunts"); }
	public static void setHuntsNumber(int hunts) { PlayerPrefs.SetInt("Hunts", hunts); }
	public static int getMissionSixFailCount() { return PlayerPrefs.GetInt("MissionSixFails"); }
	public static void setMissionSixFailCount(int count) { PlayerPrefs.SetInt("MissionSixFails", count); }
	public static bool getIsPromoShown() { return PlayerPrefs.GetInt("PromoShown") == 1; }
	public static void resetIsPromoShown() { PlayerPrefs.SetInt("PromoShown", 0); }
	public static bool getIsPromoShownTwice() { return PlayerPrefs.GetInt("PromoShownTwice") == 1; }
	public static void setIsPromoShownTwice() { PlayerPrefs.SetInt("PromoShownTwice", 1); }
	public static int getXP() { return PlayerPrefs.GetInt("XP"); }
	public static void setXP(int xp) { PlayerPrefs.SetInt("XP", xp); }
	public static int getKillShots() { return PlayerPrefs.GetInt("KillShots"); }
	public static void setKillShots(int kills) { PlayerPrefs.SetInt("KillShots", kills); }

	public static bool getGameTutorialShowin() { return Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial(); }
	public static bool getStoreTutorialShown() { return PlayerPrefs.GetInt("StoreTutorialShown") == 1; }
	public static bool getLevel5TutorialShowin() { return PlayerPrefs.GetInt("Level5TutorialShown") == 1; }
	public static bool getLevel3TutorialShowin() { return PlayerPrefs.GetInt("Level3TutorialShown") == 1; }

	// the selected gun and each gun's upgrades, a new player's gun 1 by default
	public static int getSelectedGun() { return PlayerPrefs.GetInt("SelectedGun", 1); }
	public static int getAirGunCapacity(int gun) { return PlayerPrefs.GetInt("AirGunCapacity" + gun, 5); }
	public static float getAirGunZoom(int gun) { return PlayerPrefs.GetFloat("AirGunZoom" + gun, 4); }
	public static float getAirGunDamage(int gun) { return PlayerPrefs.GetFloat("AirGunDamage" + gun, 50); }
	public static float getAirGunStability(int gun) { return PlayerPrefs.GetFloat("AirGunStability" + gun, 50); }
	public static float getAirGunRateOfFire(int gun) { return PlayerPrefs.GetFloat("AirGunRateOfFire" + gun, 0.5f); }
	public static int getAirGunRate1() { return PlayerPrefs.GetInt("AirGunRate1", 50); }
	public static int getAirGunRate2() { return PlayerPrefs.GetInt("AirGunRate2", 50); }
	public static int getAirGunRate3() { return PlayerPrefs.GetInt("AirGunRate3", 50); }
	public static int getAirGunRate4() { return PlayerPrefs.GetInt("AirGunRate4", 50); }
}
