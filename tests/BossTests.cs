/*
 * Checks both boss fights: each test drives the game with command strings and asserts on tagged
 * objects, named clones, texts and music. The first boss is expected after a score of 40000 and a
 * warning, the second after the first falls, and each hands play back to the enemy waves.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The bosses.
public class BossTests : GameTest
{
    [Fact]
    public void TheFirstBossComesAfterAWarningAndLeavesAnOrbAndTheWaves()
    {
        Do("click PlayButton", "wait 3.1", "score 40000");
        Assert.Equal(0, Tagged("EnemyBulletTag"));
        Assert.NotEqual(0, Tagged("EnemyShipTag"));
        Assert.NotNull(Find("WarningPanel"));
        Assert.True(Find("WarningSoundObject").GetComponent<AudioSource>().isPlaying);
        Do("wait 7");
        Assert.Null(Find("WarningText"));
        Assert.Equal(2f, Find("BossShip(Clone)").transform.position.y);
        KillFirstBoss();
        // The seven-digit, zero-padded score is expected to rise from 40000 to 65000 with the
        // kill.
        Assert.Equal("0065000", TextOf("ScoreUITextGO"));
        Assert.NotNull(Find("MissileOrb(Clone)"));
        Do("send Explosion(Clone) DestroyGameObject", "wait 2");
        Assert.Null(Find("Explosion(Clone)"));
        Assert.NotNull(Find("Enemy(Clone)"));
    }

    [Fact]
    public void DyingDuringTheWarningCallsOffTheBoss()
    {
        Do("click PlayButton", "wait 3", "score 40000");
        // Three hits end the run, so the game over falls inside the warning.
        Repeat(3, "touch PlayerGo Enemy(Clone)");
        Do("wait 8");
        Assert.Null(Find("BossShip(Clone)"));
        Assert.Null(Find("WarningPanel"));
        Do("click PlayButton", "score 40000");
        Assert.NotNull(Find("WarningPanel"));
    }

    [Fact]
    public void TheFirstBossGunFiresFasterAtLowArmor()
    {
        RaiseFirstBoss();
        int before = ShotsFromBossGun(3f);
        Do("hold ShootButton 1.5");
        // The held shot's charge blade hits sixteen times to bring the boss down to low armor.
        Repeat(16, "touch BossShip(Clone) ChargeBlade(Clone)");
        Assert.True(before <= 2 && ShotsFromBossGun(3f) >= 4);
    }

    /// <summary>
    /// Steps 60 frames for each second asked for, so 3f gives 180 frames, and counts each bullet
    /// found at the gun's position, which is read once before stepping; a bullet at that spot has
    /// just been fired.
    /// </summary>
    static int ShotsFromBossGun(float seconds)
    {
        Vector2 gun = Find("BossGun").transform.position;
        int shots = 0;
        for (int frame = 0; frame < seconds * 60; frame++)
        {
            Host.Step();
            shots += GameObject.FindGameObjectsWithTag("EnemyBulletTag").Count(b => ((Vector2)b.transform.position - gun).magnitude < 0.001f);
        }
        return shots;
    }

    [Fact]
    public void TheSecondBossComesAfterTheFirstAndLeavesTheWaves()
    {
        RaiseSecondBoss();
        Assert.Equal("RotationBossTrack", Music());
        Do("key space");
        Repeat(100, "touch RotationBoss(Clone) PlayerBulletGo(Clone)");
        Assert.Null(Find("RotationBoss(Clone)"));
        Assert.NotNull(Find("Explosion(Clone)"));
        Assert.Equal("0175000", TextOf("ScoreUITextGO"));
        Do("wait 2.1");
        Assert.NotNull(Find("Enemy(Clone)"));
    }

    [Fact]
    public void SpiralBulletsFlyOutwardInTurningDirectionsAndLeaveTheView()
    {
        RaiseSecondBoss();
        Do("wait 1");
        GameObject boss = Find("RotationBoss(Clone)");
        GameObject[] bullets = GameObject.FindGameObjectsWithTag("EnemyBulletTag").Where(b => b.name == "SpiralBullet(Clone)").ToArray();
        float[] distances = bullets.Select(b => Distance(b, boss)).ToArray();
        Assert.True(bullets.Length >= 4);
        // Every angle must differ, so no two bullets share a heading to the whole degree.
        Assert.Equal(bullets.Length, bullets.Select(b => Angle(b, boss)).Distinct().Count());
        Do("wait 0.2");
        Assert.All(bullets.Zip(distances), p => Assert.True(Distance(p.First, boss) > p.Second));
        Do("wait 4");
        // Unity's overloaded == treats destroyed objects as null, so this checks that every bullet
        // was destroyed after leaving the view.
        Assert.All(bullets, b => Assert.True(b == null));
    }

    /// <summary>
    /// Gives the bullet's heading from the boss in whole degrees, truncated toward zero: an offset
    /// of (1, 1) gives 45, and (-1, 0) gives 180.
    /// </summary>
    static int Angle(GameObject bullet, GameObject boss)
    {
        Vector2 d = bullet.transform.position - boss.transform.position;
        return (int)(System.MathF.Atan2(d.y, d.x) * 180f / System.MathF.PI);
    }
}
