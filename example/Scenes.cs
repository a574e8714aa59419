// The five scenes of ../shared/scenes.md, built in code with the game's own classes, and
// registered as the build settings. Unity's scene files are not part of the project.
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each scene gets a build index, a name and a builder. The indices are also used as plain
    /// numbers: Shell.Start loads 0, and the builders below call LoadLvl(3) for Game and LoadLvl(4)
    /// for Tutorial, so a renumbering here has to be matched there.
    /// </summary>
    public static void Register()
    {
        Host.AddScene(0, "Menu", Menu);
        Host.AddScene(1, "KarakterSecim", Karakter);
        Host.AddScene(2, "Kanalismi", KanalismiScene);
        Host.AddScene(3, "Game", Game);
        Host.AddScene(4, "Tutorial", Tutorial);
    }

    /// <summary>
    /// With a parent, the new object goes under the parent's transform, so the parent's active
    /// state and CanvasGroup reach it; Shell.TakesClicks walks this chain upward.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    static Text Label(string name, GameObject parent = null) => Make(name, parent).AddComponent<Text>();

    /// <summary>
    /// A null onClick adds no listener here, so the button stays bare until Activity, Tooltip or
    /// the Play Games loop in Game adds one.
    /// </summary>
    static Button Btn(string name, UnityAction onClick = null, GameObject parent = null)
    {
        var button = Make(name, parent).AddComponent<Button>();
        if (onClick != null) button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>A button with its label as a child Text.</summary>
    static Button LabelledBtn(string name, UnityAction onClick = null)
    {
        var button = Btn(name, onClick);
        Label(name + "Label", button.gameObject);
        return button;
    }

    /// <summary>
    /// Each name becomes a separate Sprite with no art, in the order given, which callers index
    /// into.
    /// </summary>
    static Sprite[] Sprites(params string[] names) => names.Select(n => new Sprite { name = n }).ToArray();

    static Sprite[] AvatarSprites() => Sprites("avatar0", "avatar1", "avatar2", "avatar3");

    /// <summary>
    /// The loading screen is turned off before it is handed to the loader, so it starts hidden and
    /// Shell's show lists it and its slider only once something activates it again.
    /// </summary>
    static LevelLoader Loader()
    {
        var loader = Make("LevelLoader").AddComponent<LevelLoader>();
        var screen = Make("LoadingScreen");
        loader.slider = screen.AddComponent<Slider>();
        screen.SetActive(false);
        loader.loadingScreen = screen;
        return loader;
    }

    /// <summary>
    /// GooglePlaygamesScript, language and Ses share the Menu object; bttnLanguage, bttnCredits and
    /// bttnNoAds get no listener from this builder.
    /// </summary>
    static void Menu()
    {
        var menu = Make("Menu");
        menu.AddComponent<GooglePlaygamesScript>();
        var lang = menu.AddComponent<language>();
        var ses = menu.AddComponent<Ses>();
        lang.bttnEn = Btn("bttnEn");
        lang.bttnTr = Btn("bttnTr");
        var play = LabelledBtn("bttnPlay");
        var howto = LabelledBtn("bttnhowtoplay");
        LabelledBtn("bttnLanguage");
        LabelledBtn("bttnCredits");
        LabelledBtn("bttnNoAds");
        foreach (var name in new[] { "SettingsTitle", "VolumeText", "MusicText", "LanguageTitle", "CreditsTitle" }) Label(name);
        // Both slider listeners drop the value they are passed and call the Ses method with no
        // argument on every change, including a set typed into Shell.
        Make("Slider_Volume").AddComponent<Slider>().onValueChanged.AddListener(v => ses.VolumeDegisim());
        Make("Slider_Music").AddComponent<Slider>().onValueChanged.AddListener(v => ses.MusicDegisim());
        var loader = Loader();
        // Play goes through GirisLevelLoad; How to play loads index 4, which is Tutorial in
        // Register.
        play.onClick.AddListener(loader.GirisLevelLoad);
        howto.onClick.AddListener(() => loader.LoadLvl(4));
    }

    static void Tutorial()
    {
        var tutorial = Make("Tutorial").AddComponent<TutorialScript>();
        tutorial.alan = Make("alan").AddComponent<Image>();
        // Pages are taken from the array by position, so the order of these four names fixes which
        // sprite each field holds.
        var pages = Sprites("en1", "en2", "tr1", "tr2");
        tutorial.en1 = pages[0];
        tutorial.en2 = pages[1];
        tutorial.tr1 = pages[2];
        tutorial.tr2 = pages[3];
        Btn("bttnNext", tutorial.Button_basma);
        Loader();
    }

    static void Karakter()
    {
        var secim = Make("Karakter").AddComponent<KarakterSecim>();
        Label("txtKarakter");
        Make("Avatars").AddComponent<IconPreview>().icons = AvatarSprites();
        for (int i = 0; i < 4; i++)
        {
            // Copying i gives each lambda its own value; capturing the loop variable itself would
            // make all four buttons call bttnClick(4), the value i has after the loop.
            int avatar = i;
            Btn("bttnAvatar" + i, () => secim.bttnClick(avatar));
        }
    }

    static void KanalismiScene()
    {
        var kanal = Make("Channel").AddComponent<Kanalismi>();
        Label("txtChannel");
        var field = Make("inputField").AddComponent<InputField>();
        Label("Placeholder", field.gameObject);
        // The assignments chain right to left: Label makes the child Text named Text,
        // kanal.channelname takes it, and the field's textComponent takes the same object.
        field.textComponent = kanal.channelname = Label("Text", field.gameObject);
        var loader = Loader();
        // The channel name is saved before LoadLvl(3) switches to Game.
        Btn("bttnOK", () => { kanal.KanalismiKaydet(); loader.LoadLvl(3); });
    }

    /// <summary>An activity or food button: its label first, then a tooltip holding its text.</summary>
    static GamePlayFonkCaller Activity(string name, int health, int energy, int social, int money, int subs, int item = 0, int neededSub = 0, string tooltip = null)
    {
        var button = LabelledBtn(name);
        var caller = button.gameObject.AddComponent<GamePlayFonkCaller>();
        // ShopWork is set on every activity; the shop purchases built in Game leave it unset.
        caller.ShopWork = true;
        caller.healthEffect = health;
        caller.energyEffect = energy;
        caller.socialEffect = social;
        caller.moneyEffect = money;
        caller.SubscriberEffect = subs;
        caller.NeededItem = item;
        caller.Neededsub = neededSub;
        // A tooltip's string names its Text object, such as RVTTText, and sets no text. Only
        // activities with a subscriber threshold get a click handler: bttnSmallAd calls
        // TooltipwithSubs(5000), while bttnRecordVideo, with neededSub 0, gets the tooltip object
        // alone.
        if (tooltip != null) Tooltip(button, tooltip, neededSub == 0 ? null : controller => controller.TooltipwithSubs(neededSub));
        return caller;
    }

    /// <summary>A tooltip Animator under the button holding its text; with a press, a TooltipController on the button runs it on each click.</summary>
    static void Tooltip(Button button, string text, System.Action<TooltipController> press = null)
    {
        // The tooltip object sits under its button and is named after it, e.g. bttnGoProTooltip.
        var tip = Make(button.gameObject.name + "Tooltip", button.gameObject).AddComponent<Animator>();
        Label(text, tip.gameObject);
        if (press == null) return;
        var controller = button.gameObject.AddComponent<TooltipController>();
        controller.AttachedTooltip = tip;
        // The lambda captures the controller made just above, so each click runs press on this
        // button's own controller.
        button.onClick.AddListener(() => press(controller));
    }

    static void Events(GameObject on)
    {
        // Every activity passed here gets the same good and bad outcomes; B_MonetEffect is not set
        // in this builder.
        var events = on.AddComponent<RandomEvents>();
        events.G_TitleENG = "Lucky day";
        events.G_AciklamaENG = "A video of yours was shared a lot.";
        events.G_TitleTR = "Şanslı gün";
        events.G_AciklamaTR = "Bir videon çok paylaşıldı.";
        // Chained assignment gives health, energy and social the same value: 5 here and -5 for the
        // bad event.
        events.G_HealtEffect = events.G_EnergyEffect = events.G_SocialEffect = 5;
        events.G_MonetEffect = 20;
        events.G_SubEffect = 10;
        events.B_TitleENG = "Bad day";
        events.B_AciklamaENG = "You caught a cold.";
        events.B_TitleTR = "Kötü gün";
        events.B_AciklamaTR = "Soğuk algınlığına yakalandın.";
        events.B_HealtEffect = events.B_EnergyEffect = events.B_SocialEffect = -5;
        events.B_SubEffect = -10;
    }

    static void Game()
    {
        // main, GamePlay, Reklam, GooglePlaygamesScript and PanelKaydirma share the Canvas object,
        // and the lambdas below keep references to them.
        var canvas = Make("Canvas");
        var main = canvas.AddComponent<main>();
        var gamePlay = canvas.AddComponent<GamePlay>();
        var reklam = canvas.AddComponent<Reklam>();
        var gpgs = canvas.AddComponent<GooglePlaygamesScript>();
        var panel = canvas.AddComponent<PanelKaydirma>();
        main.avatar = Make("Avatar");
        Make("AvatarImage", main.avatar).AddComponent<Image>();
        main.selectedAvatar = AvatarSprites();

        var music = Make("Music");
        music.AddComponent<AudioSource>();
        var ses = music.AddComponent<Ses>();
        ses.main = true;
        ses.Ekran2Audio = Make("Ekran2").AddComponent<AudioSource>();
        ses.Ekran3Audio = Make("Ekran3").AddComponent<AudioSource>();
        ses.Ekran4Audio = Make("Ekran4").AddComponent<AudioSource>();

        // The two literals join into one space-separated list of Text names. The trailing space in
        // the first keeps V+ and LP- apart; without it they would fuse into V+LP-.
        foreach (var name in ("MoneyText SubText HealtText EnergyText SocialText CN YourCN GPInfo GCInfo HInfo S- RV- RV+ BS- BS+ V- V+ "
            + "LP- LP+ SA- SA+ BA- BA+ YT- YT+ HM- HM+ HD BB R S G GDBWYF GTCWYGF DWF HWF GTC GTCo TFH").Split(' ')) Label(name);
        // Each bar gets a child label named after it, such as HealtPBLabel.
        foreach (var name in new[] { "HealtPB", "EnergyPB", "SocialPB" }) Label(name + "Label", Make(name).AddComponent<ProgressBar>().gameObject);
        Make("GenelPanel");
        Make("bottom_panel");
        string[] tabs = { "bttn_info", "bttn_business", "bttn_shop", "bttn_social" };
        for (int i = 0; i < tabs.Length; i++)
        {
            // The page copy works as avatar does in Karakter: each tab calls Button_Kaydir with
            // its own index, 0 for bttn_info up to 3 for bttn_social.
            int page = i;
            LabelledBtn(tabs[i], () => panel.Button_Kaydir(page));
        }

        // Item 0 marks the house: its tooltip gets no controller and no click handler, while
        // bttnGoPro and bttnGamingComputer call TooltipwithItem(1) and TooltipwithItem(2).
        foreach (var (name, text, item) in new[] { ("bttnGoPro", "VPTTText", 1), ("bttnGamingComputer", "GCTTText", 2), ("bttnHouse", "HTTText", 0) })
            Tooltip(LabelledBtn(name), text, item == 0 ? null : controller => controller.TooltipwithItem(item));

        // The arguments run health, energy, social, money and subscribers, then item and
        // subscriber threshold. Sleep is the only work button that gets no random events.
        Activity("bttnSleep", -10, 20, -5, 0, 0, tooltip: "bttnSleepTTText");
        Events(Activity("bttnRecordVideo", -10, -10, -5, 15, 30, tooltip: "RVTTText").gameObject);
        Events(Activity("bttnBurgerShop", -10, -20, -10, 60, 0, tooltip: "BSTTText").gameObject);
        // bttnaVlog and bttnLetsPlay name items 1 and 2, the ItemNumber values of bttnGoProShop
        // and bttnGamingComputerShop below. The ads and movies name subscriber thresholds instead,
        // from 5000 up to 1000000.
        Events(Activity("bttnaVlog", -10, -20, -10, 40, 60, 1, 0, "VTTText").gameObject);
        Events(Activity("bttnLetsPlay", -10, -10, -10, 60, 60, 2, 0, "LPTTText").gameObject);
        Events(Activity("bttnSmallAd", -10, -20, -20, 300, 150, 0, 5000, "SATTText").gameObject);
        Events(Activity("bttnBigAd", -20, -20, -20, 1500, 250, 0, 20000, "BATTText").gameObject);
        Events(Activity("bttnYTMovie", -20, -20, -40, 8000, 4000, 0, 100000, "YTMTTText").gameObject);
        Events(Activity("bttnHollywoodMovie", -20, -20, -60, 15000, 15000, 0, 1000000, "HMTTText").gameObject);

        Activity("bttnHotDog", 10, -5, -5, -5, 0);
        Activity("bttnBlueBull", 0, 20, -5, -20, 0);
        Activity("bttnRestaurant", 20, 0, -5, -20, 0);
        Activity("bttnbeer", 5, -5, 10, -5, 0);
        Activity("bttnCinema", 10, -10, 20, -15, 0);
        Activity("bttnFamily", 20, -10, 30, -30, 0);
        Activity("bttnFriend", -10, -10, 40, -150, 100);
        Activity("bttnKamping", -10, -20, 40, -200, 120);
        Activity("bttnConcert", -10, -10, 50, -450, 180);
        Activity("bttnThailand", -30, 20, 100, -1200, 200);

        // Here moneyEffect holds a positive price and ShopWork is left unset, unlike the
        // activities, whose costs are negative.
        foreach (var (name, cost, item) in new[] { ("bttnGoProShop", 1000, 1), ("bttnGamingComputerShop", 2000, 2), ("bttnHouseShop", 5000, 3), ("bttnSteroit", 500, 4), ("bttnGYM", 500, 5) })
        {
            var caller = LabelledBtn(name).gameObject.AddComponent<GamePlayFonkCaller>();
            caller.moneyEffect = cost;
            caller.ItemNumber = item;
        }

        // Buttons are looked up by name, so this runs after all of them are built. If Find gives
        // null for a name, GetComponent is called on null and throws, ending the build.
        foreach (var (eventId, button) in new[] {
            (GPGSIds.event_big_ad, "bttnBigAd"), (GPGSIds.event_buyed_hot_dogs, "bttnHotDog"), (GPGSIds.event_hiking_with_friends, "bttnFriend"),
            (GPGSIds.event_go_pro, "bttnGoProShop"), (GPGSIds.event_tailand, "bttnThailand"), (GPGSIds.event_dinner_with_family, "bttnFamily"),
            (GPGSIds.event_gym, "bttnGYM"), (GPGSIds.event_recorded_video, "bttnRecordVideo"), (GPGSIds.event_restaurant, "bttnRestaurant"),
            (GPGSIds.event_burger_shop_work, "bttnBurgerShop"), (GPGSIds.event_youtube_movie, "bttnYTMovie"), (GPGSIds.event_camping, "bttnKamping"),
            (GPGSIds.event_recorded_vlog, "bttnaVlog"), (GPGSIds.event_recorded_letsplay, "bttnLetsPlay"), (GPGSIds.event_gaming_computer, "bttnGamingComputerShop"),
            (GPGSIds.event_beer_with_friends, "bttnbeer"), (GPGSIds.event_buyed_blue_bulls, "bttnBlueBull"), (GPGSIds.event_small_ad, "bttnSmallAd"),
            (GPGSIds.event_steroit, "bttnSteroit"), (GPGSIds.event_cinema_with_gf, "bttnCinema"), (GPGSIds.event_concert, "bttnConcert"),
            (GPGSIds.event_hollywood_movie, "bttnHollywoodMovie"), (GPGSIds.event_house, "bttnHouseShop") })
            GameObject.Find(button).GetComponent<Button>().onClick.AddListener(() => gpgs.EventInc(eventId));
        Btn("bttnAchievements", gpgs.ShowAchUI);
        Btn("bttnLeaderboards", gpgs.ShowLeaderboardUI);
        Btn("bttnMostSubscribers", () => gpgs.ShowLeaderboardUIWITHID(GPGSIds.leaderboard_most_subscribers));
        Btn("bttnMostMoney", () => gpgs.ShowLeaderboardUIWITHID(GPGSIds.leaderboard_most_money));

        var odullu = Btn("OdulluButton", reklam.OdulluReklam);
        odullu.gameObject.AddComponent<Animator>();

        var gameOver = Make("GameOverUI");
        gameOver.AddComponent<Animator>();
        Label("GameOverTitle", gameOver);
        Label("GameOverMessage", gameOver);
        Btn("bttnGetUp", gamePlay.GettingUP, gameOver);

        var randomEvent = Make("RandomEventUI");
        randomEvent.AddComponent<Animator>();
        foreach (var slot in new[] { "Title", "Description", "Social", "Health", "Energy", "Subscribers", "Money" }) Label("Event" + slot, randomEvent);

        var exit = Make("ExitUI");
        var group = exit.AddComponent<CanvasGroup>();
        // ExitUI starts invisible and closed to clicks: Shell.TakesClicks refuses bttnExitNo and
        // bttnExitYes until bttnExit turns alpha, interactable and blocksRaycasts back on.
        group.alpha = 0;
        group.interactable = group.blocksRaycasts = false;
        Label("ExitTitle", exit);
        Label("ExitText", exit);
        // No listener is added here; the yes and no buttons are only handed to main through its
        // fields.
        main.exitNo = Btn("bttnExitNo", null, exit);
        Label("ExitNo", main.exitNo.gameObject);
        main.exitYes = Btn("bttnExitYes", null, exit);
        Label("ExitYes", main.exitYes.gameObject);
        Btn("bttnExit", () => { group.alpha = 1; group.interactable = group.blocksRaycasts = true; });
        Btn("bttnQuit", () => { reklam.ReklamDestroy(); gamePlay.UygulamayiKapat(); });
    }
}
