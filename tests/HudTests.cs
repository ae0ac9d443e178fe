using UnityEngine;
using Xunit;

public class HudTests
{
    static readonly Vector3 sky = new Vector3(0, 60, 40);
    static float Power() { return Engine.Find("PowerBar").transform.localScale.x; }

    [Fact]
    public void APowerCostsPowerAndFiresOnlyWithEnoughPowerAndNotWhileOn()
    {
        Game.New();
        Game.Mission(2);
        Game.Play("send Hud OnInvulPressed", "send Hud OnInvulPressed");
        Assert.Equal(0.67f, Power(), 3);
        Assert.True(Engine.Find("shield").activeSelf);
        Game.Play("send Hud OnAirStrikePressed", "send Hud OnAirStrikePressed", "wait 2.1");
        Assert.Equal(0.34f, Power(), 3);
        Assert.All(Game.Enemies(false), soldier => Assert.Equal(40, soldier.health));
        Assert.Equal(50, Game.Enemies(true)[0].health);
        Game.Play("send Hud OnAirStrikePressed", "wait 8");
        Assert.Equal(0.01f, Power(), 3);
        Assert.False(Engine.Find("shield").activeSelf);
        Game.Play("send Hud OnInvulPressed");
        Assert.False(Engine.Find("shield").activeSelf);
    }

    [Fact]
    public void MinesTakeTheMinesCostAndBlowUpTheEnemiesInReach()
    {
        Game.New();
        PlayerPrefs.SetInt("MinesLevel", 13);
        Game.Mission(1);
        Game.Play("send Hud OnMinesPressed");
        Assert.Equal(0.01f, Power(), 3);
        Assert.True(Game.Enemies(false)[0].health <= 0);
        Game.New();
        PlayerPrefs.SetInt("MinesLevel", 7);
        Game.Mission(1);
        Game.Play("send Hud OnMinesPressed");
        Assert.Equal(0.34f, Power(), 3);
    }

    [Fact]
    public void ARefillCostsACoinOnlyWithACoinAndBelowFull()
    {
        Game.New();
        ServerPreference.AddGold(1);
        Game.Mission(2);
        PlayerScript player = Object.FindObjectOfType<PlayerScript>();
        Game.Play("send Hud OnHealthBtnPressed", "send Hud OnPowerUpBtnPressed");
        Assert.Equal(1, Constants.getPlayerCoins());
        Game.Shoot(sky);
        Game.Play("wait 2.5");
        Assert.Equal(0.8f, Engine.Find("HealthBar").transform.localScale.x, 3);
        Game.Play("send Hud OnHealthBtnPressed");
        Assert.Equal(100, player.getHealth());
        Assert.Equal(new[] { "0", "1" }, new[] { Game.Text("txtCoin"), Engine.Find("HealthBar").transform.localScale.x.ToString() });
        Game.Play("send Hud OnInvulPressed", "send Hud OnPowerUpBtnPressed");
        Assert.Equal(0.67f, Power(), 3);
        ServerPreference.AddGold(1);
        Game.Play("send Hud OnPowerUpBtnPressed");
        Assert.Equal(1, Power());
        Assert.Equal(0, Constants.getPlayerCoins());
    }

    [Fact]
    public void PauseStopsAndMutesTheMissionAndResumingGivesEachSoundItsVolume()
    {
        Game.New();
        Game.Mission(2);
        Game.Find<AudioSource>("SniperReload").volume = 0.4f;
        Game.Play("send Hud onBackPause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Engine.Find("PausePanel").activeSelf && !Engine.Find("HudPanel").activeSelf);
        Assert.Equal(0, Game.Find<AudioSource>("SniperReload").volume);
        Game.Play("send Hud onPauseNo");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0.4f, Game.Find<AudioSource>("SniperReload").volume);
        Game.Play("send Hud OnPausePressed");
        Assert.Equal(0, Time.timeScale);
        Game.Play("send Hud OnResumePressed", "send Hud onBackPause", "send Hud onPauseYes", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void SoundTurnsOffAndOnAndTheGamesSoundsFollowIt()
    {
        Game.New();
        Game.Mission(2);
        Game.Play("send Hud OnSound");
        Assert.Equal("Sound/Off", Game.Text("SoundText"));
        Game.Shoot(sky);
        Assert.False(Game.Find<AudioSource>("BG_MUSIC2").isPlaying);
        Game.Play("send Hud OnSound");
        Game.Shoot(sky);
        Assert.Equal("Sound/On", Game.Text("SoundText"));
        Assert.True(Game.Find<AudioSource>("BG_MUSIC2").isPlaying);
    }

    [Fact]
    public void TheInGameStoreHidesTheAimAndItsPlayButtonResumesTheMission()
    {
        Game.New();
        Game.Mission(2);
        Game.Play("send Hud showStore");
        Assert.True(Engine.Find("Hud/StorePanel").activeSelf && !Engine.Find("Aim").activeSelf);
        Game.Play("send Hud/StorePanel OnPlayPressed");
        Assert.True(!Engine.Find("Hud/StorePanel").activeSelf && Engine.Find("Aim").activeSelf);
        Assert.Equal(Constants.Android_Scene.GAMEPLAY, Constants.Current_Scene);
    }

    [Fact]
    public void TheResultPanelShowsAFailASecondAfterGameOverAndAWinTwoSecondsAfterLevelComplete()
    {
        Game.New();
        Game.Mission(2);
        Game.Play("send Player setHealth 0", "wait 0.9");
        Assert.False(Engine.Find("ResultPanel").activeSelf);
        Game.Play("wait 0.2");
        Assert.True(Engine.Find("ResultPanel").activeSelf && Constants.isGameOver);
        Game.New();
        Game.Mission(2);
        Game.Play("send Hud lvlComplete", "wait 1.9");
        Assert.False(Engine.Find("ResultPanel").activeSelf);
        Game.Play("wait 0.2");
        Assert.True(Engine.Find("ResultPanel").activeSelf && !Constants.isGameOver);
    }
}
