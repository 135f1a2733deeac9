/*
 * Checks the waves and pickups during a run: waves pausing for a boss, enemy bullets and falling
 * extra lives moving at set speeds, silver stars and the run clock. Speeds are found by reading
 * positions before and after a wait.
 */
using UnityEngine;
using Xunit;

// Waves, pickups and the clock.
public class WaveTests : GameTest
{
    [Fact]
    public void WavesStopForABossAndTheBattleshipsComeOnlyAfterTheFirst()
    {
        Do("click PlayButton", "wait 10");
        Assert.NotEqual(0, Tagged("TriadContainer"));
        Assert.Equal(0, Tagged("BattleShipTag"));
        Do("score 40000", "wait 1.1");
        // A score of 40000 is expected to clear both ships and triads within 1.1 s.
        Assert.Equal(0, Tagged("EnemyShipTag") + Tagged("TriadContainer"));
        Do("wait 6");
        Assert.Equal(0, Tagged("EnemyShipTag"));
        KillFirstBoss();
        Do("wait 10");
        Assert.NotEqual(0, Tagged("EnemyShipTag"));
        Assert.NotEqual(0, Tagged("BattleShipTag"));
    }

    [Fact]
    public void AGameOverDuringTheSecondBossLeavesTheWavesStopped()
    {
        RaiseSecondBoss();
        Assert.NotNull(Find("RotationBoss(Clone)"));
        GameOver();
        Do("wait 10");
        Assert.NotNull(Find("PlayButton"));
        Assert.Equal(0, Tagged("EnemyShipTag") + Tagged("BattleShipTag"));
    }

    [Fact]
    public void EnemyBulletsFlyAtThePlayerAndGoOnAHitOrOutOfView()
    {
        Do("click PlayButton", "wait 3.1");
        GameObject bullet = Find("EnemyBullet(Clone)");
        float before = Distance(bullet, Find("PlayerGo"));
        Do("wait 0.5");
        // In 0.5 s the bullet closes on the player by 2.5, a speed of 5 units per second.
        Assert.Equal(before - 2.5, Distance(bullet, Find("PlayerGo")), 0.05);
        Do("wait 3");
        // The bullet must be destroyed once it leaves the view; Unity's == reports destroyed
        // objects as null.
        Assert.True(bullet == null);
        GameObject next = Find("EnemyBullet(Clone)");
        Do("touch PlayerGo EnemyBullet(Clone)");
        Assert.True(next == null);
    }

    [Fact]
    public void AnExtraLifeFallsAndGoesBelowTheView()
    {
        Do("click PlayButton", "wait 15.1");
        GameObject extraLife = Find("ExtraLife(Clone)");
        float y = extraLife.transform.position.y;
        Do("wait 1");
        // Falling 2.5 in 1 s means moving down at 2.5 units per second.
        Assert.Equal(y - 2.5, extraLife.transform.position.y, 0.05);
        Do("wait 4");
        Assert.True(extraLife == null);
    }

    [Fact]
    public void SilverStarsAppearInARunAndAddToTheStarCurrency()
    {
        Do("click PlayButton", "wait 5.1", "touch PlayerGo SilverStar(Clone)");
        Assert.Equal(1, PlayerPrefs.GetInt("StarCurrency"));
        Assert.Null(Find("SilverStar(Clone)"));
    }

    [Fact]
    public void TheClockCountsTheRunAndStopsAtGameOver()
    {
        Do("click PlayButton", "wait 63");
        // 63 seconds read as minutes and seconds, 01:03.
        Assert.Equal("01:03", TextOf("TimeCounterGO"));
        GameOver();
        Assert.Equal("01:05", TextOf("TimeCounterGO"));
    }
}
