// Stand-in for the game's server, which the game's ServerCallHandler calls: it keeps each player's record (XP, kill
// points, coins, cash) and answers each request from its input with an HTTP-like status code. Only a test's own call
// can make it unavailable.
using System;
using System.Collections.Generic;
using System.Text.Json;

public static class GameServer
{
    public class Record
    {
        public int experiencePoints, killPoints, gold, cash;
    }

    public const int Success = 200, BadRequest = 400, NotEnoughEnergy = 402, Unavailable = 503;
    static readonly Dictionary<string, Record> records = new Dictionary<string, Record>();
    static bool down;

    // Only a test's own call: the server does not answer, as when the network is down.
    public static void SetTestUnavailable(bool unavailable) { down = unavailable; }

    public static int VerifyPurchase(string purchaseJson, string signature, out string productId)
    {
        productId = null;
        if (down) return Unavailable;
        try { productId = JsonDocument.Parse(purchaseJson).RootElement.GetProperty("productId").GetString(); }
        catch (Exception) { }
        return string.IsNullOrEmpty(productId) || string.IsNullOrEmpty(signature) ? BadRequest : Success;
    }

    public static int StartMission(string player, int energy, int health, int level)
    {
        if (down) return Unavailable;
        return energy < 1 ? NotEnoughEnergy : health < 1 || level < 1 ? BadRequest : Success;
    }

    public static int CompleteMission(string player, int killPoints, int experiencePoints, int gold, int cash, out Record record)
    {
        if (!records.TryGetValue(player, out record)) records[player] = record = new Record();
        if (down) return Unavailable;
        if (killPoints < 0 || experiencePoints < 0 || gold < 0 || cash < 0) return BadRequest;
        record.killPoints += killPoints;
        record.experiencePoints += experiencePoints;
        record.gold += gold;
        record.cash += cash;
        return Success;
    }
}
