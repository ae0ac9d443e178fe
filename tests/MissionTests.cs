using UnityEngine;
using Xunit;

public class MissionTests
{
    static readonly Vector3 sky = new Vector3(0, 60, 40);

    [Fact]
    public void TheBriefingTypesOutAndBeginZoomsInThenShowsTheHud()
    {
        Game.New();
        PlayerPrefs.SetInt("AirGunCapacity0", 7);
        Game.Play("send 2 OnSerialHuntPressed", "wait 2");
        Assert.Equal("2", Game.Text("BeginScreen/KillPoints"));
        Assert.Equal("7", Game.Text("gunBullets"));
        Assert.StartsWith("Elim", Game.Text("Hud/Objective"));
        Game.Play("send Camera OnBeginPressed", "wait 1");
        Assert.False(Engine.Find("BeginScreen").activeSelf);
        Assert.True(Engine.Find("binoculour").activeSelf);
        Assert.InRange(Game.Find<Camera>("Camera").fieldOfView, 20, 40);
        Game.Play("wait 8");
        Assert.Equal(60, Game.Find<Camera>("Camera").fieldOfView, 0);
        Assert.True(Engine.Find("HudPanel").activeSelf);
        Assert.Equal("0/2", Game.Text("txtEnemyCount"));
    }

    [Fact]
    public void AFirstPlayShowsTheTutorialHints()
    {
        Game.New();
        Game.Mission(1, true);
        Assert.True(Engine.Find("DragHint").activeSelf);
        Game.Play("send Camera ToggleZoom", "wait 1");
        Assert.True(Engine.Find("FireHighlight").activeSelf && !Engine.Find("DragHint").activeSelf);
        Game.Shoot(Game.Body(Game.Enemies(false)[0]));
        Assert.False(Engine.Find("FireHighlight").activeSelf);
    }

    [Fact]
    public void ADragTurnsTheCameraWithinTheVerticalLimits()
    {
        Game.New();
        Game.Mission(2);
        Game.Play("drag 10 0 10");
        Assert.InRange(Engine.Find("Camera").transform.eulerAngles.y, 5, 20);
        Game.Play("drag 0 30 60");
        Assert.InRange(Engine.Find("Camera").transform.eulerAngles.x, 299.9f, 360);
        Game.Play("drag 0 -30 120");
        Assert.InRange(Engine.Find("Camera").transform.eulerAngles.x, 0, 60.1f);
    }

    [Fact]
    public void AimingAtACivilianShowsTheWarning()
    {
        Game.New();
        Game.Mission(2);
        Engine.Find("Camera").transform.LookAt(Game.Body(Game.Enemies(true)[0]));
        Game.Play("wait 0.2");
        Assert.True(Engine.Find("CivilianWarning").activeSelf);
        Engine.Find("Camera").transform.LookAt(Game.Body(Game.Enemies(false)[0]));
        Game.Play("wait 0.2");
        Assert.False(Engine.Find("CivilianWarning").activeSelf);
    }

    [Fact]
    public void TheZoomNarrowsTheViewBehindTheScopeAndBack()
    {
        Game.New();
        Game.Mission(2);
        Game.Play("send Camera ToggleZoom", "wait 2");
        Assert.True(Engine.Find("ZoomScope").activeSelf && !Engine.Find("Aim").activeSelf);
        Assert.InRange(Game.Find<Camera>("Camera").fieldOfView, 13, 20);
        Game.Play("send Camera ToggleZoom");
        Assert.True(!Engine.Find("ZoomScope").activeSelf && Engine.Find("Aim").activeSelf);
        Assert.Equal(60, Game.Find<Camera>("Camera").fieldOfView);
        Game.Play("send Camera ToggleZoom", "wait 0.2", "send Camera ToggleZoom", "wait 1");
        Assert.True(!Engine.Find("ZoomScope").activeSelf && Engine.Find("Aim").activeSelf);
    }

    [Fact]
    public void FiringEmptiesTheMagazineAtTheGunsRateThenReloads()
    {
        Game.New();
        Game.Mission(2);
        Engine.Find("Camera").transform.LookAt(sky);
        Game.Play("keydown space", "wait 1.2");
        Assert.Equal("2", Game.Text("gunBullets"));
        Game.Play("wait 1.5");
        Assert.Equal("0", Game.Text("gunBullets"));
        Assert.Equal(5, Constants.Bullet_Fired);
        Game.Play("keyup space", "wait 1.2");
        Assert.True(Game.Find<AudioSource>("SniperReload").isPlaying);
        Game.Play("wait 1");
        Assert.Equal("5", Game.Text("gunBullets"));
        Assert.Equal(0, Constants.Bullet_Fired);
    }

    [Fact]
    public void ASpecialGunPlaysItsClipsWhereAnOrdinaryOneAnimates()
    {
        Game.New();
        Game.Mission(2);
        Engine.Find("Camera").transform.LookAt(sky);
        Game.Play("keydown space", "wait 0.1");
        Assert.True(Game.Find<Animator>("Gun1").GetBool("FireDown"));
        PlayerPrefs.SetInt("SelectedGun", 9);
        Game.Play("keyup space", "load Level1", "send Camera OnBeginPressed", "wait 9");
        Engine.Find("Camera").transform.LookAt(sky);
        Game.Play("keydown space", "wait 0.1");
        Assert.Equal("Fire", Game.Find<Animation>("Gun9").playing);
        Game.Play("keyup space", "wait 0.1");
        Assert.Equal("Stop", Game.Find<Animation>("Gun9").playing);
        Game.Play("keydown space", "wait 3");
        Assert.Equal("Reload", Game.Find<Animation>("Gun9").playing);
    }

    [Fact]
    public void ABodyHitDealsTheGunsDamageAndAHeadHitTwiceThatWithAHeadshot()
    {
        Game.New();
        Game.Mission(2);
        EnemyScript[] soldiers = Game.Enemies(false);
        Game.Shoot(Game.Body(soldiers[0]));
        Assert.Equal(50, soldiers[0].health);
        Engine.Find("Camera").transform.LookAt(Game.Head(soldiers[1]));
        Game.Play("keydown space", "wait 0.1");
        Assert.True(soldiers[1].health <= 0);
        Assert.Equal(1, Constants.HeadShots);
        Assert.True(Engine.Find("headShot").activeSelf);
    }

    [Fact]
    public void TheShotThatKillsTheLastEnemyPlaysTheKillShot()
    {
        Game.New();
        Game.Mission(1);
        EnemyScript soldier = Game.Enemies(false)[0];
        Game.Shoot(Game.Head(soldier));
        Assert.True(Constants.KillShotActive);
        Assert.Equal("KillshotCamera", Game.Find<Animation>("KillShotCamera").playing);
        Assert.True(Time.timeScale < 1);
        Game.Play("wait 8");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Vector3.Distance(Engine.Find("KillShotBullet").transform.position, Game.Head(soldier)) < 1);
        Assert.Equal((int)ANIMATIONSTATES.Infantry.Death, soldier.GetComponent<Animator>().GetInteger("State"));
        Assert.Same(Engine.Find("CameraParent").transform, Engine.Find("Dummy").transform.parent);
    }

    [Fact]
    public void SlowMotionDrainsTheBreathThenRefillsItBeforeItCanBeUsedAgain()
    {
        Game.New();
        Game.Mission(2);
        Game.Play("send Hud OnSloMoPressed", "wait 5");
        Assert.Equal(0.1f, Time.timeScale);
        Assert.InRange(Engine.Find("BreatherBar").transform.localScale.x, 0.2f, 0.8f);
        Game.Play("wait 5.5", "send Hud OnSloMoPressed");
        Assert.Equal(1, Time.timeScale);
        Game.Play("wait 10", "send Hud OnSloMoPressed");
        Assert.Equal(0.1f, Time.timeScale);
    }
}
