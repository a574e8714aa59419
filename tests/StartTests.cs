/*
 * Runs Program.Main end to end with console input given one command per line, then checks the
 * printed text, the ad log and the PlayerPrefs kept in a temporary folder. Host and AdLog are
 * reset on every start, but a test reuses its folder across two starts so the second one reads
 * what the first one saved. Output is matched by substring, with lines such as "scene 3 Game" or
 * "name: value".
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class StartTests
{
    /// <summary>The program itself, with typed lines for input, started in the folder that keeps its PlayerPrefs file.</summary>
    static string Start(string folder, params string[] lines)
    {
        // Host and AdLog are static, so both are reset to keep entries and errors from earlier
        // runs out of this one.
        Host.Reset();
        AdLog.Reset();
        var output = new StringWriter();
        // The console streams and working directory are restored in finally, so an exception
        // thrown by Main doesn't leave later tests writing into this writer or this folder.
        var (oldOut, oldIn, oldFolder) = (Console.Out, Console.In, Environment.CurrentDirectory);
        Console.SetOut(output);
        Console.SetIn(new StringReader(string.Join("\n", lines)));
        Environment.CurrentDirectory = folder;
        try { Program.Main(); }
        finally { Console.SetOut(oldOut); Console.SetIn(oldIn); Environment.CurrentDirectory = oldFolder; }
        // Any error recorded by the host fails the test, even when the output looks right.
        Assert.Empty(Host.errors);
        return output.ToString();
    }

    [Fact]
    public void FirstStartGoesThroughTutorialCharacterAndNameAndTheSecondStraightToTheGame()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var first = Start(folder, "click bttnEn", "click bttnPlay", "wait 1", "show", "click bttnNext", "click bttnNext", "wait 1",
            "click bttnAvatar2", "set inputField My Channel", "click bttnOK", "wait 1", "show");
        // Choosing English first makes the tutorial in scene 4 open with the en1 sprite on alan.
        Assert.Contains("scene 4 Tutorial\nalan: sprite en1\n", first);
        Assert.Contains("scene 3 Game", first);
        // A new channel starts with 50 money, no subscribers, full 100/100 bars and English
        // labels.
        foreach (var line in new[] { "AvatarImage: sprite avatar2", "YourCN: \"My Channel\"", "MoneyText: \"50\"", "SubText: \"0\"",
            "HealtText: \"100/100\"", "EnergyText: \"100/100\"", "SocialText: \"100/100\"", "HealtPBLabel: \"Health\"", "bttn_infoLabel: \"Information\"" })
            Assert.Contains(line, first);

        // The same folder holds the first run's save, so Play leads straight to scene 3 and skips
        // the tutorial.
        var second = Start(folder, "click bttnPlay", "wait 1", "show");
        Assert.Contains("scene 3 Game", second);
        Assert.DoesNotContain("scene 4", second);
        foreach (var line in new[] { "AvatarImage: sprite avatar2", "YourCN: \"My Channel\"", "MoneyText: \"50\"", "HealtText: \"100/100\"" })
            Assert.Contains(line, second);
    }

    [Fact]
    public void QuitDestroysTheAdsSavesAndTheNextStartFindsTheSave()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        Start(folder, "click bttnPlay", "wait 1", "click bttnNext", "click bttnNext", "wait 1", "click bttnAvatar1", "set inputField Q", "click bttnOK", "wait 1",
            "click bttnSleep", "click bttnQuit", "show");
        // Of the five entries, the two destroys are the fourth and fifth, so quitting is the last
        // thing logged.
        Assert.Equal(new[] { "banner destroyed", "interstitial destroyed" }, AdLog.Entries.GetRange(3, 2));
        Assert.Equal(5, AdLog.Entries.Count);
        var next = Start(folder, "click bttnPlay", "wait 1", "show");
        // After one sleep and a quit, the next start reads health 94 and social 95 back from the
        // save.
        Assert.Contains("HealtText: \"94/100\"", next);
        Assert.Contains("SocialText: \"95/100\"", next);
    }

    [Fact]
    public void UnknownCommandsAndNamesOffScreenAreSaidAndTheLoopGoesOn()
    {
        // After the bad commands the loop still handles bttnTr, which shows up in the settings
        // title.
        var output = Start(Directory.CreateTempSubdirectory().FullName, "jump", "click bttnNowhere", "set Slider_Nowhere 3", "click bttnTr", "show");
        Assert.Contains("unknown command: jump", output);
        Assert.Contains("no button bttnNowhere on screen", output);
        Assert.Contains("no slider or input field Slider_Nowhere on screen", output);
        Assert.Contains("SettingsTitle: \"Ayarlar\"", output);
    }
}
