using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
    [Fact]
    public void AMissionSpawnsTheEnemiesItsDataNamesAtTheSpawnPoints()
    {
        Game.New();
        PreferenceManager.setXP(5);
        Game.Play("load Menu", "send 4 OnSerialHuntPressed", "wait 1");
        Assert.Equal(new[] { 3, 2 }, new[] { Game.Enemies(false).Length, Game.Enemies(true).Length });
        Assert.Equal(5, Object.FindObjectsOfType<EnemyScript>().Select(e => e.transform.position).Distinct().Count(p => p.z >= 40));
        Assert.Equal(new[] { 3, 3 }, new[] { LMC.g_enemyUnitsRemaining, Object.FindObjectOfType<Sniper3DEnemyHandler>().totalEnemies });
        Game.Play("send Camera OnBeginPressed", "wait 4");
        Assert.Equal("0/3", Game.Text("txtEnemyCount"));
    }

    [Fact]
    public void EachKillCountsAndTheLastOneWinsTheLevel()
    {
        Game.New();
        Game.Mission(2);
        EnemyScript[] soldiers = Game.Enemies(false);
        Game.Shoot(Game.Head(soldiers[0]));
        Assert.Equal(new[] { 1, 1 }, new[] { Constants.getLevelKP(), LMC.g_enemyUnitsRemaining });
        Assert.Equal("1/2", Game.Text("txtEnemyCount"));
        Assert.Equal((int)ANIMATIONSTATES.Infantry.Death, soldiers[0].GetComponent<Animator>().GetInteger("State"));
        Assert.False(soldiers[0].GetComponent<NavMeshAgent>().enabled || soldiers[0].GetComponent<Rigidbody>().isKinematic);
        Game.Shoot(Game.Head(soldiers[1]));
        Game.Play("wait 10");
        Assert.True(Engine.Find("ResultPanel").activeSelf && Engine.Find("WinTitle").activeSelf);
    }

    [Fact]
    public void KillingACivilianFailsTheMission()
    {
        Game.New();
        Game.Mission(2);
        Game.Shoot(Game.Body(Game.Enemies(true)[0]));
        Assert.StartsWith("You killed a civilian.", Game.Text("failReasonText"));
        Game.Play("wait 1");
        Assert.True(Engine.Find("ResultPanel").activeSelf && Engine.Find("LoseTitle").activeSelf);
    }

    [Fact]
    public void SoldiersShootBackOnceThePlayerFiresUntilGameOverUnlessShielded()
    {
        Game.New();
        Game.Mission(2);
        PlayerScript player = Object.FindObjectOfType<PlayerScript>();
        Game.Shoot(new Vector3(0, 60, 40));
        Game.Play("wait 2.5");
        Assert.Equal(80, player.getHealth());
        Assert.True(player.hitSprite.gameObject.activeSelf);
        Game.Play("send Hud OnInvulPressed", "wait 6");
        Assert.Equal(80, player.getHealth());
        Game.Play("wait 20");
        Assert.Equal(0, player.getHealth());
        Assert.True(Engine.Find("LoseTitle").activeSelf);
    }

    [Fact]
    public void AGunsRecoilMovesItBackAndReturns()
    {
        Game.New();
        Game.Play("send 2 OnSerialHuntPressed", "wait 1", "send Gun4 Gun1Call", "wait 0.3");
        Assert.InRange(Engine.Find("Gun1").transform.localPosition.z, -0.0377f, -0.03f);
        Game.Play("wait 0.3");
        Assert.Equal(0, Engine.Find("Gun1").transform.localPosition.z, 3);
    }

    [Fact]
    public void HitsOnTheTrainingDummyCountTowardTheLevelsKP()
    {
        Game.New();
        Game.Play("load TrainingLevel", "send Camera OnBeginPressed", "wait 9");
        Game.Shoot(Engine.Find("DummyHead").transform.position);
        Game.Shoot(Engine.Find("DummyBase").transform.position);
        Assert.Equal("2/Infinity", Game.Text("txtEnemyCount"));
    }
}
