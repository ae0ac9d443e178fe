using Prime31;
using UnityEngine;
using Xunit;

public class StoreTests
{
    static string[] Balances() { return new[] { Game.Text("coinCurrency"), Game.Text("cashCurrency") }; }

    [Fact]
    public void OpeningTheStoreShowsItsPanelAndBalancesAndClosingItShowsTheBanner()
    {
        Game.New();
        ServerPreference.AddGold(7);
        ServerPreference.AddCash(300);
        Game.Play("activate StorePanel", "wait 1.1");
        Assert.True(Engine.Find("CoinsPanel").activeSelf && !Engine.Find("CashPanel").activeSelf);
        Assert.Equal(new[] { "7", "300" }, Balances());
        Assert.Equal(20, Engine.Find("StorePanel").transform.localPosition.y, 3);
        Game.Play("send StorePanel OnClosePressed");
        Assert.False(Engine.Find("StorePanel").activeSelf);
        Assert.True(AdManager.bannerShown);
        Constants.CashSelected = true;
        Game.Play("activate StorePanel");
        Constants.CashSelected = false;
        Assert.True(Engine.Find("CashPanel").activeSelf && !Engine.Find("CoinsPanel").activeSelf);
    }

    [Fact]
    public void AnOfferEndsUnpaidWithTheBalancesAsTheyWere()
    {
        Game.New();
        GoogleIAB.SetTestPurchasesPaid(false);
        bool canceled = false;
        InAppHandler.InAppCanceled += () => canceled = true;
        Game.Play("activate StorePanel", "wait 0.1", "send StorePanel Offer1Selected", "wait 0.1");
        Assert.True(canceled);
        Assert.Equal(new[] { "0", "0" }, Balances());
        Assert.Equal(0, Constants.getPlayerCash());
    }

    [Fact]
    public void PaidOffersAddTheirCashOrCoinsAndTheOpenStoreShowsThem()
    {
        Game.New();
        GoogleIAB.SetTestPurchasesPaid(true);
        Game.Play("activate StorePanel", "wait 0.1", "send StorePanel Offer2Selected", "wait 0.1");
        Assert.Equal(new[] { "0", "5520" }, Balances());
        Game.Play("send InAppHandler Purchase_Coins3", "wait 0.1");
        GoogleIAB.SetTestPurchasesPaid(false);
        Assert.Equal(new[] { "80", "5520" }, Balances());
        Assert.Equal(80, Constants.getPlayerCoins());
    }

    [Fact]
    public void AdRemovalTurnsAdsOffAndItsRepurchaseRestoresIt()
    {
        Game.New();
        GoogleIAB.SetTestPurchasesPaid(true);
        Game.Play("activate StorePanel", "wait 0.1", "send InAppHandler Purchase_AdRemoval", "wait 0.1");
        Assert.True(PreferenceManager.AdsRemoved);
        Assert.False(AdManager.bannerShown);
        PreferenceManager.AdsRemoved = false;
        Game.Play("send InAppHandler Purchase_AdRemoval", "wait 0.1");
        GoogleIAB.SetTestPurchasesPaid(false);
        Assert.True(PreferenceManager.AdsRemoved);
    }

    [Fact]
    public void APurchaseTheServerCannotVerifyAddsNothing()
    {
        Game.New();
        Game.Play("activate StorePanel", "wait 0.1");
        Object.FindObjectOfType<InAppHandler>().verifyReceiptForAndroid("{\"orderId\":\"GPA.9\"}", "forged");
        Game.Play("wait 0.1");
        Assert.Equal(new[] { "0", "0" }, Balances());
        Assert.Equal(0, Constants.getPlayerCoins() + Constants.getPlayerCash());
    }

    [Fact]
    public void QueryingTheInventoryKeepsEachSkuPrice()
    {
        Game.New();
        GoogleIAB.AddTestSkuDetails("srgold1", "$0.99");
        Game.Play("send InAppHandler RestorePurchases");
        Assert.Equal("$0.99", Constants.InApp_PriceList["srgold1"]);
    }
}
