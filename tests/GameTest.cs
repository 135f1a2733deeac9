using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh, with no saved PlayerPrefs, and plays it through the example's commands.
public abstract class GameTest
{
    protected readonly StringWriter Log = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(Log);
        PlayerPrefs.DeleteAll();
        Scene.Build();
    }

    protected static void Do(params string[] lines)
    {
        foreach (string line in lines) Commands.Run(line);
    }

    protected static void Repeat(int times, string line)
    {
        for (int i = 0; i < times; i++) Commands.Run(line);
    }

    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static string TextOf(string name) => Find(name).GetComponent<Text>().text;
    protected static bool On(string name) => Find(name).GetComponent<Button>().interactable;
    protected static int Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;
    protected static string Music() => Find("BackgroundMusicManager").GetComponent<AudioSource>().clip.name;

    // Three hits with the lives a run starts with, by any enemy or enemy bullet there, then the game-over screen's 3 s.
    protected static void GameOver()
    {
        Do("wait 2");
        for (int hit = 0; hit < 3; hit++)
        {
            Host.Touch(Find("PlayerGo"), GameObject.FindGameObjectsWithTag("EnemyShipTag").Concat(GameObject.FindGameObjectsWithTag("EnemyBulletTag")).First());
            Host.Step();
        }
        Do("wait 3");
    }

    // A run in which the player picks up silver stars, one each 5 s, until game over.
    protected static void CollectStars(int stars)
    {
        Do("click PlayButton");
        Repeat(stars, "wait 5");
        for (int i = 0; i < stars; i++) Do("touch PlayerGo SilverStar(Clone)");
        GameOver();
    }

    protected static void RaiseFirstBoss() => Do("click PlayButton", "score 40000", "wait 7.1");

    protected static void KillFirstBoss()
    {
        Do("hold ShootButton 1.5");
        Repeat(40, "touch BossShip(Clone) ChargeBlade(Clone)");
        Do("wait 0.1");
    }

    protected static void RaiseSecondBoss()
    {
        RaiseFirstBoss();
        KillFirstBoss();
        Do("score 150000", "wait 7.1");
    }

    protected static float Distance(GameObject a, GameObject b) => ((Vector2)(a.transform.position - b.transform.position)).magnitude;
}
