// Stand-in for Google Play Games services (achievements and leaderboards): it logs what it is asked.
using UnityEngine;

public static class PlayServicesManager
{
    public static void UnlockAchievement(string id) { Debug.Log("Play Games achievement unlocked " + id); }
    public static void SubmitScoreXP(int score) { Debug.Log("Play Games XP score " + score); }
    public static void SubmitScoreKILLS(int score) { Debug.Log("Play Games kills score " + score); }
    public static void SubmitScoreHUNTS(int score) { Debug.Log("Play Games hunts score " + score); }
}
