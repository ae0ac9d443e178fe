// Stand-in for the ad services (AdMob, Chartboost, Tapdaq): they log what they are asked and show no ad.
using UnityEngine;

public static class AdManager
{
    public static bool bannerShown;

    public static void RequestAdMobInterstitial() { Debug.Log("AdMob interstitial requested"); }
    public static void ShowAdmonInterstitial() { Debug.Log("AdMob interstitial shown"); }
    public static void showChartBoost() { Debug.Log("Chartboost shown"); }
    public static void showAdmob() { bannerShown = true; Debug.Log("AdMob banner shown"); }
    public static void hideAdmob() { bannerShown = false; Debug.Log("AdMob banner hidden"); }
}

public class TapdaqTest : MonoBehaviour
{
    public void showAds() { Debug.Log("Tapdaq ad shown"); }
    public void LoadLevelWinFail1NativeAd() { Debug.Log("Tapdaq native ad loaded"); }
    public void ShowTapdaqLevelWinFailAd() { Debug.Log("Tapdaq native ad shown"); }
    public void HideTapdaqLevelWinFailAd() { Debug.Log("Tapdaq native ad hidden"); }
    public void ShowRegularTapdaq() { Debug.Log("Tapdaq interstitial shown"); }
}
