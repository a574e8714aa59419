/*
 * Checks the ad and Play Games services from inside a loaded game. Each test sets up a save
 * through SavedGame and drives it with typed commands through Run. It then compares exact, ordered
 * results: the ad log, the scores, achievements, steps, event counts and screens recorded on
 * PlayGamesPlatform.Instance, or the money left in PlayerPrefs.
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using Xunit;

public class ServiceTests : GameTest
{
    [Fact]
    public void AdsLoadOnOpeningPayTheRewardShowAfterGettingUpAndAreDestroyedOnQuit()
    {
        SavedGame(health: 5);
        Assert.Equal(new[] { "banner loaded", "interstitial loaded", "rewarded loaded" }, AdLog.Entries);
        Run("click OdulluButton");
        Assert.Equal("100", TextOf("MoneyText"));
        // The game scene loaded again: one reward close reloads the rewarded ad once.
        SavedGame(health: 5);
        // Clearing drops the load entries of the second SavedGame, so the sequence below holds
        // only what the four clicks caused.
        AdLog.Entries.Clear();
        Run("click OdulluButton", "click bttnRecordVideo", "click bttnGetUp", "click bttnQuit");
        // The reward shows and then reloads the rewarded ad, recording a video logs nothing,
        // getting up shows and reloads the interstitial, and quitting destroys the banner and
        // interstitial but not the rewarded ad.
        Assert.Equal(new[] { "rewarded shown", "rewarded loaded", "interstitial shown", "interstitial loaded", "banner destroyed", "interstitial destroyed" }, AdLog.Entries);
    }

    [Fact]
    public void WithAdsBoughtOffNoBannerOrInterstitialShowsButTheRewardStillPays()
    {
        // The Reklam key is set before SavedGame so that it is already in place when the scene
        // loads.
        PlayerPrefs.SetInt("Reklam", 1);
        SavedGame(energy: 5);
        // Both the bottom and top edges of bottom_panel sit at -150 when ads are off.
        Assert.Equal(-150, Get<RectTransform>("bottom_panel").offsetMin.y);
        Assert.Equal(-150, Get<RectTransform>("bottom_panel").offsetMax.y);
        Run("click bttnBurgerShop", "click bttnGetUp", "click OdulluButton", "click bttnQuit");
        Assert.Equal("50", TextOf("MoneyText"));
        // Nothing was cleared here, so the list starts with the load entries, which have no
        // banner. Getting up shows no interstitial, yet quitting still destroys the one that was
        // loaded.
        Assert.Equal(new[] { "interstitial loaded", "rewarded loaded", "rewarded shown", "rewarded loaded", "interstitial destroyed" }, AdLog.Entries);
    }

    [Fact]
    public void SignedInTheGamePostsScoresUnlocksAchievementsCountsEventsAndShowsScreens()
    {
        // With 999 subscribers only the 100-subscriber achievement unlocks at load, and the money
        // leaderboard gets the saved 3000.
        SavedGame(money: 3000, subs: 999);
        var games = PlayGamesPlatform.Instance;
        Assert.Equal(3000, games.Scores["LEADERBOARD_ID_MONEY"]);
        Assert.Equal(new[] { "ACHIEVEMENT_ID_SUBS_100" }, games.Achievements.Keys);
        NextDraw(fires: false);
        Run("click bttnRecordVideo", "click bttnGamingComputerShop", "click bttnGYM", "click bttnHotDog");
        // The four clicks raise subscribers from 999 to 1033, which crosses 1000 and so also
        // unlocks ACHIEVEMENT_ID_SUBS_1000.
        Assert.Equal(1033, games.Scores["LEADERBOARD_ID_SUBS"]);
        Assert.Equal(new[] { "ACHIEVEMENT_ID_SUBS_100", "ACHIEVEMENT_ID_SUBS_1000", "ACHIEVEMENT_ID_GAMING_PC", "ACHIEVEMENT_ID_MAX_ENERGY" }, games.Achievements.Keys);
        // Every unlocked achievement is reported at full progress of 100.
        Assert.All(games.Achievements.Values, progress => Assert.Equal(100, progress));
        foreach (var id in new[] { GPGSIds.event_recorded_video, GPGSIds.event_gaming_computer, GPGSIds.event_gym, GPGSIds.event_buyed_hot_dogs })
            Assert.Equal(1u, games.EventCounts[id]);
        Run("click bttnAchievements", "click bttnLeaderboards", "click bttnMostSubscribers", "click bttnMostMoney");
        // Screens are logged in click order, and leaderboard screens carry their id after the word
        // leaderboard.
        Assert.Equal(new[] { "achievements", "leaderboards", "leaderboard " + GPGSIds.leaderboard_most_subscribers, "leaderboard " + GPGSIds.leaderboard_most_money }, games.Screens);
        // A million subscribers at load bring the unlocked achievements to seven.
        SavedGame(health: 5, subs: 1000000);
        Assert.Equal(7, PlayGamesPlatform.Instance.Achievements.Count);
        // Sleeping at health 5 leaves the deaths achievement at 5 steps.
        Run("click bttnSleep");
        Assert.Equal(5, PlayGamesPlatform.Instance.Steps["ACHIEVEMENT_ID_DEATHS"]);
    }

    [Fact]
    public void NotSignedInNothingIsReportedOrShown()
    {
        // A fresh instance with a default configuration and no active Social platform means no
        // player is signed in.
        PlayGamesPlatform.InitializeInstance(new PlayGamesClientConfiguration.Builder().Build());
        Social.Active = null;
        // The save is written key by key, and scene 3 is loaded and stepped one frame by hand
        // instead of through SavedGame.
        foreach (var (key, value) in new[] { ("Kanal", 1), ("health", 5), ("energy", 100), ("social", 100), ("money", 3000), ("Subscriber", 5000), ("maxHealt", 100), ("maxEnergy", 100) }) PlayerPrefs.SetInt(key, value);
        Host.Load(3);
        Host.Frame();
        Run("click bttnGamingComputerShop", "click bttnRecordVideo", "click bttnAchievements", "click bttnMostMoney");
        var games = PlayGamesPlatform.Instance;
        // Health 5 runs out during these clicks and shows DEAD, yet none of the actions reached
        // the platform.
        Assert.Equal("DEAD", GameObject.Find("GameOverUI").GetComponentInChildren<UnityEngine.UI.Text>().text);
        Assert.Empty(games.Scores);
        Assert.Empty(games.Achievements);
        Assert.Empty(games.Steps);
        Assert.Empty(games.EventCounts);
        Assert.Empty(games.Screens);
    }

    [Fact]
    public void ExitYesAndTheQuitCommandSaveTheGame()
    {
        SavedGame(money: 100);
        // The hot dog takes money from 100 to 95, and exiting through the yes button stores that
        // value before quitting.
        Run("click bttnHotDog", "click bttnExit", "click bttnExitYes");
        Assert.True(Application.hasQuit);
        Assert.Equal(95, PlayerPrefs.GetInt("money"));
        // hasQuit is reset so that the second quit can be detected on its own.
        Application.hasQuit = false;
        SavedGame(money: 100);
        // The blue bull takes money from 100 to 80, and the typed quit command saves that value as
        // well.
        Run("click bttnBlueBull", "quit");
        Assert.True(Application.hasQuit);
        Assert.Equal(80, PlayerPrefs.GetInt("money"));
    }
}
