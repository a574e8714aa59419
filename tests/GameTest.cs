// Drives the game as a player does: the example's scenes and commands, with PlayerPrefs in memory.
using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    protected readonly StringWriter output = new StringWriter();
    protected readonly Shell shell;

    protected GameTest()
    {
        Host.Reset();
        AdLog.Reset();
        Scenes.Register();
        shell = new Shell(output);
        shell.Start();
    }

    /// <summary>Nothing that the game ran threw.</summary>
    public void Dispose() => Assert.Empty(Host.errors);

    protected void Run(params string[] lines)
    {
        foreach (var line in lines) shell.Run(line);
    }

    protected static int Scene => SceneManager.GetActiveScene().buildIndex;
    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    protected static string TextOf(string name) => GameObject.Find(name).GetComponentInChildren<Text>().text;
    protected static GamePlay Game => Get<GamePlay>("Canvas");

    /// <summary>The first run from the menu to the game screen.</summary>
    protected void NewGame(string channel = "Kanal")
    {
        Run("click bttnPlay", "wait 1", "click bttnNext", "click bttnNext", "wait 1", "click bttnAvatar2", "set inputField " + channel, "click bttnOK", "wait 1");
        Assert.Equal(3, Scene);
    }

    /// <summary>A saved game with these values, opened from the menu's bttnPlay.</summary>
    protected void SavedGame(int health = 100, int energy = 100, int social = 100, int money = 50, int subs = 0,
        int goPro = 0, int gamPc = 0, int house = 0, int maxHealt = 100, int maxEnergy = 100)
    {
        foreach (var (key, value) in new[] { ("Tutorial", 1), ("Kanal", 1), ("health", health), ("energy", energy), ("social", social), ("money", money),
            ("Subscriber", subs), ("GoPro", goPro), ("GamPc", gamPc), ("House", house), ("maxHealt", maxHealt), ("maxEnergy", maxEnergy) })
            PlayerPrefs.SetInt(key, value);
        if (Scene != 0) shell.Start();
        Run("click bttnPlay", "wait 1");
        Assert.Equal(3, Scene);
    }

    /// <summary>Seeds Unity's Random so that the next press that draws fires a good or a bad event, or none.</summary>
    protected static void NextDraw(bool fires, bool good = false)
    {
        int seed = 0;
        for (; ; seed++)
        {
            UnityEngine.Random.InitState(seed);
            if ((UnityEngine.Random.Range(0, 10) == 1) == fires && (!fires || (UnityEngine.Random.Range(0, 2) == 1) == good)) break;
        }
        UnityEngine.Random.InitState(seed);
    }

    /// <summary>Money, subscribers, health, energy and social as the screen shows them.</summary>
    protected static string[] Stats() => new[] { TextOf("MoneyText"), TextOf("SubText"), TextOf("HealtText"), TextOf("EnergyText"), TextOf("SocialText") };
}
