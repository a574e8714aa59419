/*
 * Checks the game screen end to end. Each test reaches scene 3 through GameTest, by NewGame for a
 * first run from the menu or SavedGame for stored PlayerPrefs values. It then drives the screen
 * with shell commands (click, swipe, wait, set, pause, quit) and reads back texts, PlayerPrefs,
 * animator states and the paged panel's offset. Stats reads money, subscribers, health, energy and
 * social in that order. NextDraw seeds Unity's Random just before a press, so a random event fires
 * or not as the test needs; Dispose fails the test if anything the game ran threw.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameScreenTests : GameTest
{
    /// <summary>
    /// The state of the first Animator found depth-first under the named button; the tests read
    /// null as no tooltip animation shown.
    /// </summary>
    static string Tip(string button) => GameObject.Find(button).GetComponentInChildren<Animator>().state;

    [Fact]
    public void GameScreenShowsLabelsAvatarNameRewardAnimationAndExitDialog()
    {
        NewGame("Daily Cats");
        Assert.Equal("Daily Cats", TextOf("YourCN"));
        Assert.Equal("avatar2", GameObject.Find("Avatar").GetComponentInChildren<Image>().sprite.name);
        Assert.Equal("Health", TextOf("HealtPB"));
        Assert.Equal(" RECORD A VİDEO", TextOf("bttnRecordVideo"));
        Assert.Equal("You Need a Vo Pro", TextOf("VTTText"));
        Assert.Equal("NO!", TextOf("GPInfo"));
        Assert.Equal("Yes", TextOf("ExitYes"));
        var reward = Get<Animator>("OdulluButton");
        Assert.Equal(("reward", 1), (reward.state, reward.plays));
        while (reward.plays == 1) Host.Frame();
        // The loop above ran frames until the reward animation's play count left 1. This one
        // counts frames until it leaves 2: 300 frames at the host's 1/60 s each are five seconds
        // between plays.
        int frames = 0;
        for (; reward.plays == 2; frames++) Host.Frame();
        Assert.Equal(300, frames);
        Run("click bttnExit");
        Assert.Equal(1, Get<CanvasGroup>("ExitUI").alpha);
        Run("click bttnExitNo");
        Assert.Equal(0, Get<CanvasGroup>("ExitUI").alpha);
        // Yes does not quit unless bttnExit opened the dialog first; after bttnExit the same Yes
        // sets Application.hasQuit.
        Run("click bttnExitYes");
        Assert.False(Application.hasQuit);
        Run("click bttnExit", "click bttnExitYes");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void GameScreenSpeaksTurkish()
    {
        PlayerPrefs.SetInt("dil", 1);
        SavedGame(goPro: 1);
        Assert.Equal("Can", TextOf("HealtPB"));
        Assert.Equal("KANAL İSMİ", TextOf("CN"));
        Assert.Equal("TAYLAND'A TATİLE GİT (1200₺)", TextOf("bttnThailand"));
        Assert.Equal("Alındı!", TextOf("GPInfo"));
        Assert.Equal("Alınmadı!", TextOf("GCInfo"));
        Assert.Equal("Evet", TextOf("ExitYes"));
    }

    [Fact]
    public void StatsAreWrittenOnFirstStartShownAndSavedOnPauseAndQuit()
    {
        NewGame();
        foreach (var (key, value) in new[] { ("Kanal", 1), ("health", 100), ("energy", 100), ("social", 100), ("money", 50), ("Subscriber", 0), ("maxHealt", 100), ("maxEnergy", 100) })
            Assert.Equal(value, PlayerPrefs.GetInt(key));
        SavedGame(health: 80, energy: 60, social: 40, money: 1234, subs: 77, maxHealt: 150);
        Assert.Equal(new[] { "1234", "77", "80/150", "60/100", "40/100" }, Stats());
        // The bars are expected at value over maximum as a percentage, less 0.01: health 80 of 150
        // gives 53.333 - 0.01 = 53.323, and energy 60 of 100 gives 59.99.
        Assert.Equal(80 / 1.5f - 0.01f, Get<ProgressBar>("HealtPB").currentPercent, 3);
        Assert.Equal(59.99f, Get<ProgressBar>("EnergyPB").currentPercent, 3);
        Assert.Equal(39.99f, Get<ProgressBar>("SocialPB").currentPercent, 3);
        // Energy 60 is stored as 79 after a sleep and a pause, so the pause wrote the changed
        // stat. Likewise the quit stores 1234 less the hot dog's 5 as 1229.
        Run("click bttnSleep", "pause");
        Assert.Equal(79, PlayerPrefs.GetInt("energy"));
        Run("click bttnHotDog", "quit");
        Assert.Equal(1229, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void RecordingAVideoAppliesItsEffectsWithTheSocialBonus()
    {
        NewGame();
        // No event fires, so the change comes from the video alone: from a new game's 50 money, 0
        // subscribers and full stats to 65, 34 and 94, 94, 95.
        NextDraw(fires: false);
        Run("click bttnRecordVideo");
        Assert.Equal(new[] { "65", "34", "94/100", "94/100", "95/100" }, Stats());
    }

    [Fact]
    public void ActivitiesNeedTheirItemSubscribersOrMoney()
    {
        // At 5 money and 5000 subscribers, the vlog, small ad and hot dog leave every stat as it
        // was. At 6 money, 5001 subscribers and a GoPro, they give +40, +300 and -5 money.
        SavedGame(money: 5, subs: 5000);
        NextDraw(fires: false);
        Run("click bttnaVlog", "click bttnSmallAd", "click bttnHotDog");
        Assert.Equal(new[] { "5", "5000", "100/100", "100/100", "100/100" }, Stats());
        SavedGame(money: 6, subs: 5001, goPro: 1);
        NextDraw(fires: false);
        Run("click bttnaVlog");
        Assert.Equal("46", TextOf("MoneyText"));
        NextDraw(fires: false);
        Run("click bttnSmallAd");
        Assert.Equal("346", TextOf("MoneyText"));
        Run("click bttnHotDog");
        Assert.Equal("341", TextOf("MoneyText"));
    }

    [Fact]
    public void StatsAreCappedAndZeroEffectsGetNoBonus()
    {
        SavedGame(money: 100);
        Run("click bttnCinema");
        Assert.Equal(new[] { "85", "0", "100/100", "97/100", "100/100" }, Stats());
        // Health stays at its cap of 100 through the cinema, and the Blue Bull brings energy from
        // 97 back up only to 100.
        Run("click bttnBlueBull");
        Assert.Equal(new[] { "65", "0", "100/100", "100/100", "95/100" }, Stats());
        // Social 3 ends at 0 after the sleep, not below zero.
        SavedGame(social: 3);
        Run("click bttnSleep");
        Assert.Equal(new[] { "50", "0", "85/100", "100/100", "0/100" }, Stats());
    }

    [Fact]
    public void AnOwnedHouseAddsFiveToEveryEnergyChange()
    {
        // With a house owned, sleep takes energy 50 to 79, and the hot dog takes it from 79 to 83.
        SavedGame(energy: 50, house: 5);
        Run("click bttnSleep");
        Assert.Equal("79/100", TextOf("EnergyText"));
        Run("click bttnHotDog");
        Assert.Equal("83/100", TextOf("EnergyText"));
    }

    [Fact]
    public void ShopSellsOwnedItemsOnceAndUpgradesMaxima()
    {
        SavedGame(money: 3002);
        // The GoPro is charged once, 3002 to 2002; the second press spends nothing and the label
        // reads Buyed!.
        Run("click bttnGoProShop", "click bttnGoProShop");
        Assert.Equal("2002", TextOf("MoneyText"));
        Assert.Equal("Buyed!", TextOf("GPInfo"));
        // The steroid and the gym spend 1000 together and raise both maxima to 150. The gaming
        // computer is then not bought with 1002 left.
        Run("click bttnSteroit", "click bttnGYM");
        Assert.Equal(new[] { "1002", "0", "100/150", "100/150", "100/100" }, Stats());
        Run("click bttnGamingComputerShop");
        Assert.Equal("NO!", TextOf("GCInfo"));
        SavedGame(money: 5001);
        // The house takes 5001 down to 1 and stores House as 5.
        Run("click bttnHouseShop");
        Assert.Equal(5, PlayerPrefs.GetInt("House"));
        Assert.Equal("Buyed!", TextOf("HInfo"));
        Assert.Equal("1", TextOf("MoneyText"));
    }

    [Fact]
    public void ShopNeedsMoreMoneyThanTheCostAndStopsAtThreeHundred()
    {
        PlayerPrefs.SetInt("dil", 1);
        SavedGame(money: 2000, maxHealt: 300, maxEnergy: 250);
        // 2000 money buys neither the gaming computer nor a steroid with max health already at
        // 300.
        Run("click bttnGamingComputerShop", "click bttnSteroit");
        Assert.Equal("2000", TextOf("MoneyText"));
        Assert.Equal("Alınmadı!", TextOf("GCInfo"));
        // The two gym presses and the GoPro leave 500 of 2000, with both maxima at 300. At the
        // 1000 the GoPro took in the other shop test, the gym presses spent 500 in all.
        Run("click bttnGYM", "click bttnGYM", "click bttnGoProShop");
        Assert.Equal(new[] { "500", "0", "100/300", "100/300", "100/100" }, Stats());
        Assert.Equal("Alındı!", TextOf("GPInfo"));
    }

    [Fact]
    public void DyingResetsTheSaveAndGettingUpRestoresTheScreen()
    {
        // Energy runs out in the same press: the death stands, and a pause keeps its reset save.
        SavedGame(health: 5, energy: 5, money: 900, subs: 300, goPro: 1);
        Run("click bttnRecordVideo", "pause");
        var texts = GameObject.Find("GameOverUI").GetComponentsInChildren<Text>();
        Assert.Equal("DEAD", texts[0].text);
        Assert.StartsWith("You werent carefull enough", texts[1].text);
        Assert.Equal("Fade-in", Get<Animator>("GameOverUI").state);
        // After the death the save holds a new game's values, even dropping the GoPro owned
        // before, and getting up shows them.
        foreach (var (key, value) in new[] { ("health", 100), ("money", 50), ("Subscriber", 0), ("GoPro", 0), ("maxHealt", 100) })
            Assert.Equal(value, PlayerPrefs.GetInt(key));
        Run("click bttnGetUp");
        Assert.Equal(new[] { "50", "0", "100/100", "100/100", "100/100" }, Stats());
    }

    [Fact]
    public void PassingOutKeepsItemsAndSubscribersAndGettingUpWakesAtThirty()
    {
        PlayerPrefs.SetInt("dil", 1);
        // The burger uses up the last 5 energy. The saved health is 30, energy and social are 50
        // and money is 0, while the 300 subscribers are kept.
        SavedGame(energy: 5, money: 900, subs: 300);
        Run("click bttnBurgerShop", "pause");
        var texts = GameObject.Find("GameOverUI").GetComponentsInChildren<Text>();
        Assert.Equal("BAYILDIN", texts[0].text);
        Assert.StartsWith("Sokağın ortasında", texts[1].text);
        foreach (var (key, value) in new[] { ("health", 30), ("energy", 50), ("social", 50), ("money", 0), ("Subscriber", 300) })
            Assert.Equal(value, PlayerPrefs.GetInt(key));
        Run("click bttnGetUp");
        Assert.Equal(new[] { "0", "300", "30/100", "50/100", "50/100" }, Stats());
    }

    [Fact]
    public void AGoodRandomEventShowsItsGreenEffectsAndAppliesThem()
    {
        SavedGame();
        NextDraw(fires: true, good: true);
        Run("click bttnRecordVideo");
        var texts = GameObject.Find("RandomEventUI").GetComponentsInChildren<Text>();
        // The title and line come first, then the five effect values, all green. The stats end
        // above the 65 money and 34 subscribers a plain video gave.
        Assert.Equal(new[] { "Lucky day", "A video of yours was shared a lot.", "5", "5", "5", "10", "20" }, System.Array.ConvertAll(texts, t => t.text));
        for (int i = 2; i < 7; i++) Assert.Equal(new Color(0.21f, 0.69f, 0.00f), texts[i].color);
        Assert.Equal("Fade-in", Get<Animator>("RandomEventUI").state);
        Assert.Equal(new[] { "85", "49", "100/100", "100/100", "100/100" }, Stats());
    }

    [Fact]
    public void ABadRandomEventIsRedBelowZeroAndSpeaksTurkish()
    {
        PlayerPrefs.SetInt("dil", 1);
        SavedGame();
        NextDraw(fires: true, good: false);
        Run("click bttnRecordVideo");
        var texts = GameObject.Find("RandomEventUI").GetComponentsInChildren<Text>();
        Assert.Equal(new[] { "Kötü gün", "Soğuk algınlığına yakalandın.", "-5", "-5", "-5", "-10", "0" }, System.Array.ConvertAll(texts, t => t.text));
        // The four negative effects are red while the zero is green, so only values below zero
        // turn red.
        for (int i = 2; i < 6; i++) Assert.Equal(new Color(0.82f, 0.25f, 0.25f), texts[i].color);
        Assert.Equal(new Color(0.21f, 0.69f, 0.00f), texts[6].color);
        Assert.Equal(new[] { "65", "28", "93/100", "93/100", "90/100" }, Stats());
    }

    [Fact]
    public void APressWhoseNeedsFailShakesItsTooltipInsteadOfAnEvent()
    {
        // Energy 20, 4999 subscribers and 5000 money fail the three presses' needs. Each shakes
        // its tooltip, and RandomEventUI never animates even though the draw would fire.
        SavedGame(energy: 20, subs: 4999, money: 5000);
        NextDraw(fires: true);
        Run("click bttnRecordVideo", "click bttnSmallAd", "click bttnLetsPlay");
        foreach (var button in new[] { "bttnRecordVideo", "bttnSmallAd", "bttnLetsPlay" }) Assert.Equal("Scaling", Tip(button));
        Assert.Null(Get<Animator>("RandomEventUI").state);
    }

    [Fact]
    public void TooltipsShowForItemsNotOwnedAndCountsNotReached()
    {
        // The GoPro is not owned, so its tooltip shows. The gaming computer is owned, so it shows
        // none. The small ad's count is not reached, so its tooltip animator has played twice.
        SavedGame(subs: 4999, gamPc: 1);
        Run("click bttnGoPro", "click bttnGamingComputer", "click bttnSmallAd");
        Assert.Equal("Scaling", Tip("bttnGoPro"));
        Assert.Null(Tip("bttnGamingComputer"));
        Assert.Equal(2, GameObject.Find("bttnSmallAd").GetComponentInChildren<Animator>().plays);
        SavedGame(subs: 5000);
        NextDraw(fires: false);
        Run("click bttnSmallAd");
        Assert.Null(Tip("bttnSmallAd"));
    }

    /// <summary>
    /// The paged panel's left offset: pages sit 1200 apart, so page n is at -1200 n.
    /// </summary>
    static float Page => GameObject.Find("GenelPanel").GetComponent<RectTransform>().offsetMin.x;

    [Fact]
    public void SwipesStepOnePageAndTabsSlideToTheirPage()
    {
        SavedGame();
        Run("swipe -40 0", "wait 1.1");
        Assert.Equal(-1200, Page);
        Run("swipe 40 0", "wait 1.1");
        Assert.Equal(0, Page);
        // bttn_social slides three pages, to -3600, within 2.1 s. offsetMax moves by the same
        // amount, so the panel keeps its width.
        Run("click bttn_social", "wait 2.1");
        Assert.Equal(-3600, Page);
        Assert.Equal(-3600, GameObject.Find("GenelPanel").GetComponent<RectTransform>().offsetMax.x);
    }

    [Fact]
    public void SwipesStopAtTheEdgesTakeOneStepAtATimeAndIgnoreSteepMoves()
    {
        SavedGame();
        Run("swipe 40 0", "wait 1.1");
        Assert.Equal(0, Page);
        // A vertical move of 49 still counts as a swipe; one of 50 is ignored, and the short -20
        // that follows does not move the page either.
        Run("swipe -40 49", "wait 1.1");
        Assert.Equal(-1200, Page);
        Run("swipe -40 50", "swipe -20 0", "wait 1.1");
        Assert.Equal(-1200, Page);
        // Two swipes inside one wait move one page, -1200 to -2400; on the last page at -3600 a
        // further left swipe stays put.
        Run("swipe -40 0", "swipe -40 0", "wait 1.1");
        Assert.Equal(-2400, Page);
        Run("click bttn_social", "wait 2.1", "swipe -40 0", "wait 1.1");
        Assert.Equal(-3600, Page);
    }
}
