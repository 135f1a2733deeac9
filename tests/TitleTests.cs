/*
 * Checks the title screen: the hourly rewarded video and its countdown, unlocking characters with
 * stars, the high-score panel, pause, and the music switch. The countdown is expected to stay in
 * PlayerPrefs as the seconds that remain, so it keeps running after the scene is rebuilt.
 */
using UnityEngine;
using Xunit;

// The title screen's services.
public class TitleTests : GameTest
{
    [Fact]
    public void ARewardedVideoStartsAnHourlyCountdownThatOutlivesARestart()
    {
        Do("click RewardButton");
        Assert.Contains("rewarded video asked for", Log.ToString());
        Assert.NotNull(Find("RewardedPanel"));
        Assert.False(On("RewardButton"));
        Do("click RewardedCloseButton", "wait 2");
        Assert.Null(Find("RewardedPanel"));
        // After 2 s of the 3600 s hour, 3598 seconds remain; they are shown as minutes and
        // seconds, 59:58, and saved as that string.
        Assert.Equal("59:58", TextOf("RewardText"));
        Assert.Equal("3598", PlayerPrefs.GetString("RewardTimer"));

        // Rebuilding the scene restarts it; the button must stay off until the saved 3598 seconds
        // run out.
        Scene.Build();
        Assert.False(On("RewardButton"));
        Do("wait 3598");
        Assert.True(On("RewardButton"));
        Assert.Null(Find("RewardText"));
        Do("click PlayButton");
        // The button must still be on after a run ends.
        GameOver();
        Assert.True(On("RewardButton"));
    }

    [Fact]
    public void CharactersUnlockAtTheirPriceInStarsAndChangeThePlayersArms()
    {
        Do("click CharacterButton");
        Assert.Equal("0", TextOf("StarsText"));
        // With 0 stars, both paid characters start locked.
        Assert.False(On("StarKillerButton"));
        Assert.False(On("StarBusterButton"));
        Do("click PrincipalButton");
        CollectStars(3);
        Do("click CharacterButton");
        // Three stars unlock StarKiller but not StarBuster, which needs two more.
        Assert.False(On("StarBusterButton"));
        Do("click StarKillerButton");
        Assert.Null(Find("CharacterPanel"));
        AssertArms("StarKiller", 7f, "StarKillerBullet", "ChargeKillerBlade", "StarKillerMissile");
        CollectStars(2);
        Do("click CharacterButton", "click StarBusterButton");
        AssertArms("StarBuster", 5.5f, "StarBusterBullet", "ChargeBusterBlade", "StarBusterSeeker");
        Do("click CharacterButton", "click PrincipalButton");
        AssertArms("Principal", 5.2f, "PlayerBulletGo", "ChargeBlade", "PrincipalMissile");
    }

    /// <summary>
    /// Reads the player ship from GameManager and checks that its sprite, speed and every weapon
    /// prefab match the chosen character. This covers the shoot button's plain and charge prefabs
    /// and the missile launcher's missile.
    /// </summary>
    static void AssertArms(string sprite, float speed, string bullet, string blade, string missile)
    {
        GameObject player = GameObject.Find("GameManager").GetComponent<GameManager>().playerShip;
        Assert.Equal(sprite, player.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(speed, player.GetComponent<PlayerControl>().speed);
        Assert.Equal(bullet, player.GetComponent<PlayerControl>().PlayerBulletGo.name);
        Assert.Equal(missile, player.GetComponent<ChangeSprite>().MissileController.GetComponent<MissileLauncher>().SeekingMissile.name);
        OnHoldButton hold = player.GetComponent<ChangeSprite>().ShootButton.GetComponent<OnHoldButton>();
        // PlayerBulletGo1 is the tap bullet and PlayerBulletGo is the charge blade, as
        // OnHoldButton fires them.
        Assert.Equal(bullet, hold.PlayerBulletGo1.name);
        Assert.Equal(blade, hold.PlayerBulletGo.name);
    }

    [Fact]
    public void TheHighScorePanelShowsClosesAndResets()
    {
        Do("click PlayButton", "score 1234");
        GameOver();
        Do("click HighScoreButton");
        Assert.Equal("1234", TextOf("HighScoreText"));
        // While the panel is open, the play button must be off.
        Assert.False(On("PlayButton"));
        Do("click HSCloseButton");
        Assert.Null(Find("HigScorePanel"));
        Assert.True(On("PlayButton"));
        Do("click HighScoreButton", "click ResetButton");
        Assert.Equal("0", TextOf("HighScoreText"));
    }

    [Fact]
    public void PauseFreezesTimeFireAndButtonsUntilResumed()
    {
        Do("click PlayButton", "wait 2", "click ButtonToPause", "wait 2");
        // Time is frozen, so no enemy bullet appears and the clock holds at 00:02.
        Assert.Null(Find("EnemyBullet(Clone)"));
        Assert.Equal("00:02", TextOf("TimeCounterGO"));
        Assert.False(On("ShootButton"));
        Assert.NotNull(Find("PauseDisplay"));
        Do("click ButtontoResume", "wait 1");
        Assert.NotNull(Find("EnemyBullet(Clone)"));
        Assert.True(On("ShootButton"));
        Assert.Null(Find("PauseDisplay"));
    }

    [Fact]
    public void TheMusicTurnsToTheBossTrackAndBackAfterAGameOver()
    {
        Assert.Equal("OrdinaryTrack", Music());
        RaiseFirstBoss();
        Assert.Equal("BossTrack", Music());
        GameOver();
        Assert.Equal("OrdinaryTrack", Music());
    }
}
