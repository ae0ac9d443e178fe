using System;
using System.Collections;
using UnityEngine;

// the game's client of its server: each request is answered a frame later through the caller's callback
public static class ServerCallHandler
{
	public static void VerifyInappPurchase(MonoBehaviour host, string purchaseData, string signature, Action<ServerConstants.ResponceStatusCodes, string, string> callback)
	{
		host.StartCoroutine(Request(() =>
		{
			string sku;
			int code = GameServer.VerifyPurchase(purchaseData, signature, out sku);
			callback((ServerConstants.ResponceStatusCodes)code, ((ServerConstants.ResponceStatusCodes)code).ToString(), sku);
		}));
	}

	public static void SyncMissionStart(MonoBehaviour host, int energy, int health, float timeOut, int retries, int level, Action<ServerConstants.ResponceStatusCodes, string> callback)
	{
		host.StartCoroutine(Request(() =>
		{
			ServerConstants.ResponceStatusCodes code = (ServerConstants.ResponceStatusCodes)GameServer.StartMission(PlayerId(), energy, health, level);
			callback(code, code.ToString());
		}));
	}

	public static void SyncMissionComplete(MonoBehaviour host, int energy, int health, float timeOut, int killPoints, int xp, int gold, int cash, int retries, int level, Action<ServerConstants.ResponceStatusCodes, string> callback)
	{
		host.StartCoroutine(Request(() =>
		{
			GameServer.Record record;
			ServerConstants.ResponceStatusCodes code = (ServerConstants.ResponceStatusCodes)GameServer.CompleteMission(PlayerId(), killPoints, xp, gold, cash, out record);
			if (code == ServerConstants.ResponceStatusCodes.Success)
			{
				Constants.CachedServerData_GangBO = new GangBO { killPoints = record.killPoints, experiencePoints = record.experiencePoints };
				PreferenceManager.setXP(record.experiencePoints);
				// the mission's earnings join the saved balances, which purchases and refills change too
				ServerPreference.AddGold(gold);
				ServerPreference.AddCash(cash);
			}
			callback(code, code.ToString());
		}));
	}

	public static void PrintMessageInLog(string message) { Debug.Log(message); }

	static IEnumerator Request(Action answer)
	{
		yield return null;
		answer();
	}

	static string PlayerId()
	{
		if (PlayerPrefs.GetString("PlayerId") == "") PlayerPrefs.SetString("PlayerId", Guid.NewGuid().ToString());
		return PlayerPrefs.GetString("PlayerId");
	}
}
