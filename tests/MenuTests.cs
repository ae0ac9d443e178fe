using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void TheListShowsEachMissionOpenOrLockedForTheSavedXP()
    {
        Game.New();
        Assert.Equal("0% Mastered", Game.Text("1/Current/MasteryPercecntage"));
        Assert.Equal("level-type_02", Game.Find<tk2dSprite>("2/Current").spriteName);
        Assert.False(Engine.Find("3/Current").activeSelf);
        Assert.Equal("Master Mission 2\n     To Unlock", Game.Text("3/Locked/UnlockConditionText"));
        Assert.Equal(new[] { "Mission 4", "3" }, new[] { Game.Text("4/MissionNumber"), Game.Text("4/KP") });
    }

    [Fact]
    public void ChoosingAMissionShowsItAndGoesToItsScene()
    {
        Game.New();
        Game.Play("send 2 OnSerialHuntPressed");
        Assert.Equal(new[] { "Take out both guards, spare the driver.", "200" }, new[] { Game.Text("MissionPanel/Message"), Game.Text("MissionPanel/Reward") });
        Assert.Equal(2, Constants.Selected_Level);
        Assert.Equal(200, Constants.CashReward);
        Assert.Same(LevelDataLoader.Instance.getLevelData(1, 1), LMC.currentLevelData);
        Game.Play("wait 0.1");
        Assert.Equal("Level1", Application.loadedLevelName);
    }

    [Fact]
    public void AMissionOpensAtItsUnlockXPAndShowsMasteryUntilMastered()
    {
        Game.New();
        PreferenceManager.setXP(2);
        Game.Play("load Menu");
        Assert.Equal("0% Mastered", Game.Text("3/Current/MasteryPercecntage"));
        Assert.Equal("33% Mastered", Game.Text("2/Current/MasteryPercecntage"));
        Assert.Equal(2 / 3f, Game.Find<LevelButtonController>("1").bar.localScale.x, 3);
        Assert.True(Engine.Find("4/Locked").activeSelf);
        PreferenceManager.setXP(3);
        Game.Play("load Menu");
        Assert.Equal("", Game.Text("1/Current/MasteryPercecntage"));
    }

    [Fact]
    public void ScrollingToAMissionSetsTheScrollValueFromItsDistance()
    {
        Game.New();
        Game.Play("send Levels setScrollPos 3");
        Assert.Equal(0.5f, Game.Find<tk2dUIScrollableArea>("ScrollArea").Value);
    }
}
