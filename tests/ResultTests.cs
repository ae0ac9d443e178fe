using UnityEngine;
using Xunit;

public class ResultTests
{
    static void WinMissionOne()
    {
        Game.Mission(1);
        Game.Shoot(Game.Head(Game.Enemies(false)[0]));
        Game.Play("wait 12");
    }

    [Fact]
    public void AWonMissionShowsItsRewardAndItsXPOpensTheNextMission()
    {
        Game.New();
        Game.Mission(2);
        EnemyScript[] soldiers = Game.Enemies(false);
        Game.Shoot(Game.Head(soldiers[0]));
        Game.Shoot(Game.Body(soldiers[1]));
        Game.Shoot(Game.Body(soldiers[1]));
        Game.Play("wait 18");
        Assert.Equal(new[] { "200", "10", "210", "+0" }, new[] { Game.Text("CashReward"), Game.Text("HeadShots"), Game.Text("TotalReward"), Game.Text("earnedKP") });
        Assert.True(Engine.Find("WinTitle").activeSelf && !Engine.Find("LoseTitle").activeSelf);
        Assert.Equal(new[] { 2, 1, 210 }, new[] { Constants.getPlayerXp(), Constants.getPlayerCoins(), Constants.getPlayerCash() });
        Assert.True(PreferenceManager.GetHasFinishedLevel(2));
        Game.Play("send ResultPanel OnMainMenu", "wait 0.1");
        Assert.Equal(0, Constants.getLevelKP());
        Assert.True(Engine.Find("3/Current").activeSelf);
    }

    [Fact]
    public void AFailedMissionShowsZerosAndTheLoseTitle()
    {
        Game.New();
        Game.Mission(2);
        Game.Shoot(Game.Head(Game.Enemies(false)[0]));
        Game.Shoot(Game.Body(Game.Enemies(true)[0]));
        Game.Play("wait 8");
        Assert.Equal(new[] { "0", "0", "0" }, new[] { Game.Text("CashReward"), Game.Text("HeadShots"), Game.Text("TotalReward") });
        Assert.True(Engine.Find("LoseTitle").activeSelf && !Engine.Find("WinTitle").activeSelf);
        Assert.Equal(0, Constants.getPlayerXp());
    }

    [Fact]
    public void RetryPlaysTheMissionAgainForAnEnergyAndGoesOnWithoutOne()
    {
        Game.New();
        Game.Mission(2);
        Game.Play("send Player setHealth 0", "wait 1.1", "send ResultPanel OnRetry", "wait 0.2");
        Assert.Equal("Level1", Application.loadedLevelName);
        Assert.Equal(4, EnergyManager.EnergyValue);
        for (int i = 0; i < 4; i++) EnergyManager.UseEnergy();
        Game.Play("send Player setHealth 0", "wait 1.1", "send ResultPanel OnRetry", "wait 0.2");
        Assert.Equal("Level2", Application.loadedLevelName);
        Assert.Equal(3, Constants.Selected_Level);
    }

    [Fact]
    public void NextGoesToTheNextMissionUpToTheFourthThenToTheMenu()
    {
        Game.New();
        PreferenceManager.setXP(5);
        Game.Play("load Menu");
        foreach (int mission in new[] { 4, 3 })
        {
            Game.Mission(mission);
            Game.Play("send Hud lvlComplete", "wait 2.1", "send ResultPanel OnNext", "wait 0.1");
            Assert.Equal(mission == 4 ? "Menu" : "Level3", Application.loadedLevelName);
        }
        Assert.Equal(4, Constants.Selected_Level);
    }

    [Fact]
    public void TheSyncRetriesAfterAServerErrorAndAFinishedMissionGivesNoMoreXP()
    {
        Game.New();
        GameServer.SetTestUnavailable(true);
        WinMissionOne();
        GameServer.SetTestUnavailable(false);
        Assert.True(Engine.Find("ErrorScreen").activeSelf);
        Assert.Equal(0, Constants.getPlayerXp());
        Game.Play("send ErrorScreen OnRetryPressed", "wait 0.1");
        Assert.False(Engine.Find("ErrorScreen").activeSelf);
        Assert.Equal(new[] { 1, 2 }, new[] { Constants.getPlayerXp(), PreferenceManager.getLevelNumber() });
        Game.Play("send ResultPanel OnMainMenu", "wait 0.1");
        WinMissionOne();
        Assert.Equal(1, Constants.getPlayerXp());
    }
}
