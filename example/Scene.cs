// Does the host's part: builds the scene that the Unity scene file and its inspector would hold.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scene
{
    static Dictionary<string, GameObject> named;

    public static void Build()
    {
        Host.Reset();
        named = new Dictionary<string, GameObject>();

        // Prefabs
        GameObject enemyBullet = Make("EnemyBullet", "EnemyBulletTag");
        enemyBullet.AddComponent<EnemyBullet>();
        foreach (string enemy in new[] { "Enemy", "EnemyAssault" }) Enemy(enemy, "EnemyShipTag");
        foreach (string ship in new[] { "BattleShip", "OrangeShip" }) Enemy(ship, "BattleShipTag");
        GameObject doomTrio = Make("DoomTrio", "TriadContainer");
        for (int i = -1; i <= 1; i++) Enemy("TriadEnemy", "EnemyShipTag", doomTrio, new Vector2(i * 0.6f, -i * i * 0.4f));
        Make("ExtraLife", "ExtraLifeTag").AddComponent<ExtraLife>();
        Make("SilverStar", "SilverStarTag");
        Make("MissileOrb", "MissileOrbTag");
        GameObject explosion = Make("Explosion");
        explosion.AddComponent<Destroyer>();
        foreach (string bullet in new[] { "PlayerBulletGo", "StarKillerBullet", "StarBusterBullet" }) Make(bullet, "PlayerBulletTag");
        foreach (string blade in new[] { "ChargeBlade", "ChargeKillerBlade", "ChargeBusterBlade" }) Make(blade, "ChargeBulletTag");
        foreach (string missile in new[] { "PrincipalMissile", "StarKillerMissile", "StarBusterSeeker" }) Make(missile);

        GameObject bossShip = Make("BossShip", "BossShipTag");
        BossControl boss = bossShip.AddComponent<BossControl>();
        boss.ExplosionGo = explosion;
        foreach (float x in new[] { -1f, 1f })
        {
            GameObject gun = Make(x < 0 ? "BossGun" : "BossGun2", "Untagged", bossShip, new Vector2(x, -0.5f));
            gun.AddComponent<AudioSource>();
            gun.AddComponent<BossGun>().EnemyBulletGo = enemyBullet;
            gun.GetComponent<BossGun>().fireRate = 1.5f;
        }
        Wire(boss);
        GameObject laser = Make("BossLaser", "Untagged", bossShip, new Vector2(0f, -1f));
        laser.AddComponent<AudioSource>();
        laser.AddComponent<BossLaser>().EnemyBulletGo = enemyBullet;

        GameObject rotationBoss = Make("RotationBoss", "BossShipTag");
        BossRotationControl rotation = rotationBoss.AddComponent<BossRotationControl>();
        rotation.ExplosionGo = explosion;
        rotation.rotationSpeed = 60f;
        rotation.armor = 100f;
        GameObject spiralBullet = Make("SpiralBullet", "EnemyBulletTag");
        spiralBullet.AddComponent<BulletSpiral>().speed = 3f;
        spiralBullet.AddComponent<BulletDestroyer>();
        GameObject spiralShooter = Make("BossSpiralShoot", "Untagged", rotationBoss);
        BossSpiralShoot shoot = spiralShooter.AddComponent<BossSpiralShoot>();
        shoot.bullet = spiralBullet;
        shoot.shotDelay = 0.2f;
        foreach (float x in new[] { -1.5f, 1.5f })
        {
            GameObject arm = Make("BossRotationBullet", "EnemyBulletTag", rotationBoss, new Vector2(x, 0f));
            arm.AddComponent<BossRotationBullet>();
            arm.AddComponent<BulletDestroyer>();
        }
        foreach (GameObject prefab in named.Values) if (prefab.transform.parent == null) Host.Prefab(prefab);

        // The title screen
        Make("Main Camera", "MainCamera").AddComponent<Camera>();
        GameManager gm = Make("GameManager").AddComponent<GameManager>();
        Button("PlayButton", gm.StartGamePlay);
        Button("HighScoreButton", gm.ShowHSPanel);
        GameObject hsPanel = Make("HigScorePanel", active: false);
        Make("HighScoreText", "Untagged", hsPanel).AddComponent<Text>();
        Button("HSCloseButton", gm.CloseHSPanel, hsPanel);
        Button("ResetButton", gm.ResetScores, hsPanel);
        Label("TitleNameGO", "Title");
        Label("ScoreUITextGO", "0000000").AddComponent<GameScore>();
        named["ScoreUITextGO"].tag = "ScoreTextTag";
        Label("TimeCounterGO", "00:00").AddComponent<TimeCounter>();
        Label("GameOverGO", "GAME OVER").SetActive(false);
        Label("WarningText", "WARNING").SetActive(false);
        Make("WarningPanel", active: false);
        Make("WarningSoundObject").AddComponent<AudioSource>();
        Make("PauseDisplay", active: false);
        Make("InterstitialObject").AddComponent<AdScript2>();
        Make("RewardedVideoObject").AddComponent<RewardedVideoScript>();
        Button("RewardButton", gm.CollectRewardedVideo);
        Label("RewardText", "").SetActive(false);
        GameObject rewardedPanel = Make("RewardedPanel", active: false);
        Button("RewardedCloseButton", gm.CloseRewardedPanel, rewardedPanel);
        Wire(Make("RewardTimerObject").AddComponent<RewardTimer>());
        Button("CharacterButton", gm.ShowCharacterPanel);

        GameObject music = Make("BackgroundMusicManager");
        BackgroundMusicManager musicManager = music.AddComponent<BackgroundMusicManager>();
        musicManager.audio1 = music.AddComponent<AudioSource>();
        musicManager.otherClip = new[] { new AudioClip { name = "OrdinaryTrack" }, new AudioClip { name = "BossTrack" }, new AudioClip { name = "RotationBossTrack" } };

        // The player and what it fires
        GameObject player = Make("PlayerGo", "PlayerShipTag", active: false);
        Make("BulletPosition03", "Untagged", player).SetActive(false);
        Make("LaserBeam", "Untagged", player).SetActive(false);
        MissileLauncher launcher = Make("MissileController", "Untagged", player).AddComponent<MissileLauncher>();
        launcher.SeekingMissile = named["PrincipalMissile"];
        PlayerControl control = player.AddComponent<PlayerControl>();
        control.GameManagerGO = gm.gameObject;
        control.speed = 5.2f;
        control.MaxLives = 3;
        ChangeSprite change = player.AddComponent<ChangeSprite>();
        change.principal = new Sprite { name = "Principal" };
        change.starkiller = new Sprite { name = "StarKiller" };
        change.starbuster = new Sprite { name = "StarBuster" };
        change.spriteRenderer = player.AddComponent<SpriteRenderer>();
        change.spriteRenderer.sprite = change.principal;

        // The gameplay controls
        Button("ShootButton", null).SetActive(false);
        OnHoldButton hold = named["ShootButton"].AddComponent<OnHoldButton>();
        hold.PlayerBulletGo1 = named["PlayerBulletGo"];
        hold.PlayerBulletGo = named["ChargeBlade"];
        hold.chargeTime = 1f;
        BombFeature bomb = Make("BombRelatedObject").AddComponent<BombFeature>();
        bomb.maxBombs = 3;
        Button("BombButton", bomb.DropBomb).SetActive(false);
        Button("MissileButton", launcher.LaunchMissile).SetActive(false);
        Button("LaserBeamButton", () => named["LaserBeam"].SetActive(true)).SetActive(false);
        GameObject joystick = Make("JoystickGO", active: false);
        Make("JoyStickStick", "Untagged", joystick).AddComponent<RectTransform>().anchoredPosition = new Vector2(2f, -3f);
        Button("ButtonToPause", gm.OnPause).SetActive(false);
        Button("ButtontoResume", gm.OnPause).SetActive(false);

        // The character panel
        GameObject characterPanel = Make("CharacterPanel", active: false);
        Make("StarsText", "Untagged", characterPanel).AddComponent<Text>();
        Button("PrincipalButton", change.changePrincipal, characterPanel);
        Button("StarKillerButton", change.changeStarKiller, characterPanel);
        Button("StarBusterButton", change.changeStarBuster, characterPanel);
        LockSystem lockSystem = Make("LockSystem").AddComponent<LockSystem>();
        lockSystem.StarKillerPrice = 3;
        lockSystem.StarBusterPrice = 5;

        // The spawners: what each drops, and how often
        Spawner<EnemySpawner>("EnemySpawner", named["Enemy"], 1.5f);
        Spawner<EnemySpawner>("EnemySpawner2", named["Enemy"], 2.5f);
        Spawner<EnemySpawner>("EnemySpawner3", named["Enemy"], 3.5f);
        Spawner<EnemyAssaultSpawner>("EnemyAssaultSpawner", named["EnemyAssault"], 5f);
        Spawner<EnemyDoomTrioSpawner>("EnemtDoomTrio", doomTrio, 6f);
        Spawner<BattleShipSpawner>("BattleShipSpawner", named["BattleShip"], 8f);
        Spawner<BattleShipSpawner>("OrangeSpawner", named["OrangeShip"], 10f);
        Spawner<PowerUpSpawner>("PowerUpSpawner", named["ExtraLife"], 15f);
        Spawner<SilverStarSpawner>("SilverStarPointsSpawner", named["SilverStar"], 5f);

        gm.playerShip = player;
        foreach (Component c in new Component[] { gm, change, control, bomb, lockSystem }) Wire(c);
        Host.Step();
    }

    static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, Vector2 position = default, bool active = true)
    {
        var go = new GameObject(name) { tag = tag };
        if (parent != null) go.transform.SetParent(parent.transform);
        go.transform.localPosition = position;
        go.SetActive(active);
        named.TryAdd(name, go);
        return go;
    }

    static void Enemy(string name, string tag, GameObject parent = null, Vector2 position = default)
    {
        GameObject enemy = Make(name, tag, parent, position);
        enemy.AddComponent<AudioSource>();
        enemy.AddComponent<EnemyGun>().EnemyBulletGo = named["EnemyBullet"];
    }

    static GameObject Label(string name, string text)
    {
        GameObject go = Make(name);
        go.AddComponent<Text>().text = text;
        return go;
    }

    static GameObject Button(string name, UnityAction onClick, GameObject parent = null)
    {
        GameObject go = Make(name, "Untagged", parent);
        go.AddComponent<Button>().onClick.AddListener(onClick);
        return go;
    }

    static void Spawner<T>(string name, GameObject prefab, float interval) where T : EnemySpawner, new()
    {
        T spawner = Make(name).AddComponent<T>();
        spawner.EnemyGo = prefab;
        spawner.spawnInterval = interval;
    }

    // As the inspector would: each empty GameObject or Text field gets the object named after it.
    static void Wire(Component component)
    {
        foreach (FieldInfo field in component.GetType().GetFields())
        {
            string name = char.ToUpper(field.Name[0]) + field.Name.Substring(1);
            if (field.GetValue(component) != null || !named.TryGetValue(name, out GameObject go)) continue;
            if (field.FieldType == typeof(GameObject)) field.SetValue(component, go);
            else if (field.FieldType == typeof(Text)) field.SetValue(component, go.GetComponent<Text>());
        }
    }
}
