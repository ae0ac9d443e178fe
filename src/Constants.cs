using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class Constants
{
	public enum Android_Scene { GAMEPLAY, STORE, LEVELFAILCOMPLETE }

	public static int CURRENT_EPISODE = 1, Selected_Level = 1, Special_Selected_Level, CashReward, Level_XP;
	public static int Total_Dragons, KIll_count_dragons, WingShots, HeadShots, Bullet_Fired, LevelKP;
	public static bool CurrentLevelRequiresSniper, IsSpecialHunt, isComingFromTutorial, shoulShowSuggestionScreen, isDeadByBite, CashSelected;
	public static bool isGameOver, shouldShowPromoWeapon, hasPlayedWithPromo, isComingFromGameplay, BeginPressed, MenuFromPause, LevelFail, StoreFromMenu;
	public static bool IsFirstBulletFired, KillShotActive, SNIPER_3D_GAMEPLAY_TUTORIAL, ZoomPressed, IsKilledByPlayer, DontPause, DoubleFoldBegin;
	public static string Level_Message = "", LevelType = "Mission";
	public static string EventFlowString = "", EventFlowString2 = "", EventTutorialString = "", EventTutorialFinish = "";
	public static string MissionTitle = "", Objective = "", Target = "", Intel = "", WinMessage = "", FailMessage = "";
	public static Android_Scene Current_Scene;
	public static GangBO CachedServerData_GangBO;
	public static WeaponInfo discountedWeaponInfo;
	public static Dictionary<string, string> InApp_PriceList = new Dictionary<string, string>();

	public static int getPlayerXp() { return PreferenceManager.getXP(); }
	public static int getPlayerCoins() { return ServerPreference.GetGold(); }
	public static int getPlayerCash() { return ServerPreference.GetCash(); }
	public static void decrementPlayerCoins(int coins) { ServerPreference.AddGold(-coins); }
	public static int getLevelCash() { return CashReward; }
	public static int getLevelKP() { return LevelKP; }
	public static bool getIsGunUnLocked(int gun) { return PlayerPrefs.GetInt("GunUnlocked" + gun, gun == 1 ? 1 : 0) == 1; }

	// the counters of the mission being played
	public static void reset()
	{
		LevelKP = Bullet_Fired = HeadShots = 0;
		isGameOver = BeginPressed = IsFirstBulletFired = KillShotActive = ZoomPressed = IsKilledByPlayer = DontPause = false;
	}

	public static float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360f) angle += 360f;
		if (angle > 360f) angle -= 360f;
		return Mathf.Clamp(angle, min, max);
	}

	// wraps the text into lines of at most lineLength characters, at the spaces
	public static string ResolveTextSize(string text, int lineLength)
	{
		string result = "", line = "";
		foreach (string word in text.Split(' '))
		{
			if (line.Length > 0 && line.Length + 1 + word.Length > lineLength)
			{
				result += line + "\n";
				line = word;
			}
			else
				line = line.Length > 0 ? line + " " + word : word;
		}
		return result + line;
	}

	public static AudioSource getAudioFromContainer(string name)
	{
		return GameObject.FindGameObjectWithTag("AudioContainer").transform.FindChild(name).GetComponent<AudioSource>();
	}

	public static void AppendIfContainsAndLog(ref string flow, string append, string mustContain)
	{
		if (!flow.Contains(mustContain)) return;
		flow += append;
		LogGAEvent(flow);
	}

	public static void LogGAEvent(string gaEvent) { SingeltonBase<GAManager>.Instance.LogDesignEvent(gaEvent); }
	public static void ReportEventFlowString() { LogGAEvent(EventFlowString); }

	public static void AnimateText(MonoBehaviour host, TextMesh text, int from, int to, float seconds)
	{
		host.StartCoroutine(CountText(text, from, to, seconds));
	}

	static IEnumerator CountText(TextMesh text, int from, int to, float seconds)
	{
		for (float t = 0; t < seconds; t += Time.deltaTime)
		{
			text.text = ((int)Mathf.Lerp(from, to, t / seconds)).ToString();
			yield return null;
		}
		text.text = to.ToString();
	}
}
