/*
 * Checks the menu scene and the screens it opens before the game: language buttons, Play Games
 * sign-in, the volume sliders, the loading bar, how Play and the tutorial route by the stored
 * Tutorial and Kanal keys, and the character and channel-name screens. Each test starts in the
 * menu scene that GameTest's constructor opens with empty in-memory prefs. It then sets the keys
 * it needs, runs shell commands and checks texts, sprites, prefs and the active scene.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void LanguageButtonsRelabelTheMenuOnTheNextFrame()
    {
        // Turkish also shrinks the two-line No Ads label to font size 50; English sets it back to
        // 80.
        Run("click bttnTr");
        Assert.Equal("Ayarlar", TextOf("SettingsTitle"));
        Assert.Equal("Oyna", TextOf("bttnPlay"));
        Assert.Equal("Reklamları\nKaldır", TextOf("bttnNoAds"));
        Assert.Equal(50, GameObject.Find("bttnNoAds").GetComponentInChildren<Text>().fontSize);
        Run("click bttnEn");
        Assert.Equal("Settings", TextOf("SettingsTitle"));
        Assert.Equal("How to Play", TextOf("bttnhowtoplay"));
        Assert.Equal("No\nAds", TextOf("bttnNoAds"));
        Assert.Equal(80, GameObject.Find("bttnNoAds").GetComponentInChildren<Text>().fontSize);
    }

    [Fact]
    public void OpeningTheMenuSignsInToPlayGames()
    {
        // With no active platform Social.localUser is a user that is never authenticated, so this
        // passes only if opening the menu made Play Games the active platform and signed in.
        Assert.True(Social.localUser.authenticated);
        Assert.Same(PlayGamesPlatform.Instance, Social.Active);
    }

    [Fact]
    public void SlidersStoreTheVolumesAndTheGameScenePlaysWithThem()
    {
        // Fresh prefs store 0.5 for both volumes while the slider shows 0. A slider value is
        // stored divided by 100, so 75 becomes 0.75 and 20 becomes 0.2; reopening the menu reads
        // them back as 75 and 20.
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("Volume"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("Music"));
        Assert.Equal(0, Get<Slider>("Slider_Volume").value);
        Run("set Slider_Volume 75", "set Slider_Music 20");
        Assert.Equal(0.75f, PlayerPrefs.GetFloat("Volume"));
        shell.Start();
        Assert.Equal(75, Get<Slider>("Slider_Volume").value);
        Assert.Equal(20, Get<Slider>("Slider_Music").value, 3);
        SavedGame();
        foreach (var screen in new[] { "Ekran2", "Ekran3", "Ekran4" }) Assert.Equal(0.75f, Get<AudioSource>(screen).volume);
        Assert.Equal(0.2f, Get<AudioSource>("Music").volume);
        Assert.True(Get<AudioSource>("Music").isPlaying);
    }

    [Fact]
    public void PlayOnTheFirstLaunchOpensTheTutorialWhileTheLoadingBarFollowsTheLoad()
    {
        // The bar follows Host's load progress over 0.9: progress rises by 0.3 each frame, giving
        // 0.3/0.9 = 1/3, then 2/3, then 1, and the frame after that swaps to scene 4.
        Run("click bttnPlay");
        Assert.True(GameObject.Find("LoadingScreen").activeSelf);
        Assert.Equal(1 / 3f, Get<Slider>("LoadingScreen").value, 3);
        Run("show");
        Assert.Equal(2 / 3f, Get<Slider>("LoadingScreen").value, 3);
        Run("show");
        Assert.Equal(1f, Get<Slider>("LoadingScreen").value, 3);
        Run("show");
        Assert.Equal(4, Scene);
    }

    /// <summary>
    /// No Tutorial key goes to the tutorial (4); both keys go to the game (3); Tutorial alone goes
    /// to character choice (1). bttnhowtoplay opens the tutorial even when both keys are set.
    /// </summary>
    [Theory]
    [InlineData(false, false, "bttnPlay", 4)]
    [InlineData(true, true, "bttnPlay", 3)]
    [InlineData(true, false, "bttnPlay", 1)]
    [InlineData(true, true, "bttnhowtoplay", 4)]
    public void PlayRoutesByTheStoredKeys(bool tutorial, bool kanal, string button, int scene)
    {
        if (tutorial) PlayerPrefs.SetInt("Tutorial", 1);
        if (kanal) PlayerPrefs.SetInt("Kanal", 1);
        Run("click " + button, "wait 1");
        Assert.Equal(scene, Scene);
    }

    [Fact]
    public void TutorialShowsTwoPagesThenOpensCharacterChoice()
    {
        Run("click bttnhowtoplay", "wait 1");
        // Opening the tutorial already stores Tutorial as 1. Without a Kanal key, the second Next
        // goes on to character choice.
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        Assert.Equal("en1", Get<Image>("alan").sprite.name);
        Run("click bttnNext");
        Assert.Equal("en2", Get<Image>("alan").sprite.name);
        Run("click bttnNext", "wait 1");
        Assert.Equal(1, Scene);
    }

    [Fact]
    public void TutorialSpeaksTurkishAndOpensTheGameForASavedChannel()
    {
        PlayerPrefs.SetInt("dil", 1);
        PlayerPrefs.SetInt("Kanal", 1);
        Run("click bttnhowtoplay", "wait 1");
        Assert.Equal("tr1", Get<Image>("alan").sprite.name);
        Run("click bttnNext");
        Assert.Equal("tr2", Get<Image>("alan").sprite.name);
        Run("click bttnNext", "wait 1");
        Assert.Equal(3, Scene);
    }

    [Fact]
    public void ChoosingACharacterSavesItAndOpensTheNamingScene()
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        Run("click bttnPlay", "wait 1");
        Assert.Equal("Choose Your Character", TextOf("txtKarakter"));
        for (int i = 0; i < 4; i++) Assert.Equal("avatar" + i, Get<Image>("icon" + i).sprite.name);
        // Children are searched depth-first in parenting order, so the Image order here is the
        // order the icons were parented under Avatars.
        Assert.Equal(new[] { "icon0", "icon1", "icon2", "icon3" }, System.Array.ConvertAll(GameObject.Find("Avatars").GetComponentsInChildren<Image>(), i => i.gameObject.name));
        Run("click bttnAvatar2", "show");
        Assert.Equal(2, PlayerPrefs.GetInt("avatar"));
        Assert.Equal("Kanalismi", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void NamingTheChannelSavesTheNameAndOpensTheGame()
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        Run("click bttnPlay", "wait 1", "click bttnAvatar0");
        Assert.Equal("Channel Name", TextOf("txtChannel"));
        Assert.Equal("Channel Name", TextOf("Placeholder"));
        Run("set inputField Tech Talk", "click bttnOK", "wait 1");
        Assert.Equal("Tech Talk", PlayerPrefs.GetString("KanalAd"));
        Assert.Equal(3, Scene);
        // LoadScene swaps only at the start of the next frame, so a frame has to run before
        // inputField can be found. Setting the field's text copies the saved name into its Text,
        // which is why both show it.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Kanalismi");
        Run("show");
        Assert.Equal("Tech Talk", Get<InputField>("inputField").text);
        Assert.Equal("Tech Talk", TextOf("Text"));
    }

    [Fact]
    public void CharacterAndNamingScreensSpeakTurkish()
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        // The language chosen in the menu before Play carries into the character and naming
        // screens.
        Run("click bttnTr", "click bttnPlay", "wait 1");
        Assert.Equal("Karakterini Seç", TextOf("txtKarakter"));
        Run("click bttnAvatar3");
        Assert.Equal("Kanal Adı", TextOf("txtChannel"));
        Assert.Equal("Kanal Adı", TextOf("Placeholder"));
    }
}
