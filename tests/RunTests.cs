/*
 * Covers a run from the player's side: starting, moving and firing, tap and hold on the shoot
 * button, losing lives and saving the high score, extra lives, the bomb and the missile orb. Each
 * is checked through what the scene and PlayerPrefs hold afterwards.
 */
using UnityEngine;
using Xunit;

// The run and the player.
public class RunTests : GameTest
{
    [Fact]
    public void PlayStartsARun()
    {
        Do("click PlayButton", "wait 2");
        Assert.Equal("0000000", TextOf("ScoreUITextGO"));
        Assert.Null(Find("TitleNameGO"));
        Assert.Null(Find("PlayButton"));
        foreach (string shown in new[] { "ShootButton", "BombButton", "JoystickGO", "ButtonToPause", "PlayerGo", "Enemy(Clone)" })
            Assert.NotNull(Find(shown));
    }

    [Fact]
    public void MoveAndSpaceFireTheChosenCharactersBullet()
    {
        CollectStars(3);
        // Three stars unlock StarKiller. At its speed of 7 for 0.5 s, the ship moves from Init's x
        // = 0 to 3.5, so the bullet is expected there at y = -3.
        Do("click CharacterButton", "click StarKillerButton", "click PlayButton", "move 1 0 0.5", "key space");
        Vector3 bullet = Find("StarKillerBullet(Clone)").transform.position;
        Assert.Equal(3.5, bullet.x, 0.01);
        Assert.Equal(-3, bullet.y, 0.01);
    }

    [Fact]
    public void ShootButtonTapFiresABulletAndALongHoldAlsoTheChargeBlade()
    {
        // A 0.2 s hold fires only the plain bullet, while 1.5 s also passes chargeTime, so
        // chargeTime must lie between the two.
        Do("click PlayButton", "hold ShootButton 0.2");
        Assert.NotNull(Find("PlayerBulletGo(Clone)"));
        Assert.Null(Find("ChargeBlade(Clone)"));
        Do("hold ShootButton 1.5");
        Assert.NotNull(Find("ChargeBlade(Clone)"));
    }

    [Fact]
    public void LosingTheLastLifeEndsTheRunAndSavesTheHighScore()
    {
        Do("click PlayButton", "score 1234", "wait 2");
        // Two hits leave the player alive and the third ends the run, so a fresh run has three
        // lives.
        Repeat(2, "touch PlayerGo Enemy(Clone)");
        Assert.NotNull(Find("PlayerGo"));
        Do("touch PlayerGo Enemy(Clone)");
        Assert.Null(Find("PlayerGo"));
        Assert.NotNull(Find("GameOverGO"));
        Assert.Contains("interstitial asked for", Log.ToString());
        Do("wait 1.1");
        Assert.Equal(0, Tagged("EnemyShipTag"));
        Do("wait 2");
        Assert.NotNull(Find("PlayButton"));
        Assert.Null(Find("GameOverGO"));
        Assert.Equal(1234, PlayerPrefs.GetInt("HighScore"));
        Do("wait 10");
        Assert.Equal(0, Tagged("EnemyShipTag"));
    }

    [Fact]
    public void AnExtraLifeCountsInThisRunAndTheNextAndIsCutBackToFive()
    {
        Do("click PlayButton", "wait 15", "touch PlayerGo ExtraLife(Clone)");
        // With the pickup, three hits are survived in this run and again in the next, since
        // MaxLives rose along with lives.
        Repeat(3, "touch PlayerGo Enemy(Clone)");
        Assert.NotNull(Find("PlayerGo"));
        Do("touch PlayerGo Enemy(Clone)", "wait 3", "click PlayButton", "wait 2");
        Repeat(3, "touch PlayerGo Enemy(Clone)");
        Assert.NotNull(Find("PlayerGo"));

        PlayerControl player = Find("PlayerGo").GetComponent<PlayerControl>();
        GameObject extraLife = Object.Instantiate(Find("PowerUpSpawner").GetComponent<PowerUpSpawner>().EnemyGo);
        // Two more pickups, touched directly, raise MaxLives to 6; the test expects it back at 5
        // after the next hits.
        Host.Touch(player.gameObject, extraLife);
        Host.Touch(player.gameObject, extraLife);
        Assert.Equal(6, player.MaxLives);
        Repeat(3, "touch PlayerGo Enemy(Clone)");
        Assert.Equal(5, player.MaxLives);
    }

    [Fact]
    public void TheBombRemovesEnemiesAndTheirBulletsUntilNoneIsLeft()
    {
        Do("click PlayButton", "wait 3.1");
        Assert.NotEqual(0, Tagged("EnemyShipTag"));
        Assert.NotEqual(0, Tagged("EnemyBulletTag"));
        Do("click BombButton");
        // One bomb clears both tags at once; the test expects two more uses to leave the button
        // off.
        Assert.Equal(0, Tagged("EnemyShipTag") + Tagged("EnemyBulletTag"));
        Do("click BombButton", "click BombButton");
        Assert.False(On("BombButton"));
    }

    [Fact]
    public void TheOrbTheFirstBossLeavesGivesTheCharactersMissile()
    {
        RaiseFirstBoss();
        KillFirstBoss();
        // The missile button stays hidden until the orb is touched, and touching it turns the
        // button on.
        Assert.Null(Find("MissileButton"));
        Do("touch PlayerGo MissileOrb(Clone)", "click MissileButton");
        Assert.NotNull(Find("PrincipalMissile(Clone)"));
    }
}
