/*
 * Sets up the main screen once, in Start. It wires the exit dialog's No and Yes buttons, places
 * "bottom_panel" lower when the saved "Reklam" value is 1, starts a repeating reward animation,
 * shows the saved avatar sprite, and writes every label in English or Turkish from the saved "dil"
 * value. All scene objects are reached by name through GameObject.Find, which searches only active
 * objects, so each named object must exist and be active when Start runs. "ExitUI" must also be
 * active when No is clicked. Saved settings are read from PlayerPrefs only here, so changing them
 * takes effect on the next Start.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class main : MonoBehaviour
{
    /// <summary>
    /// The object whose own Image, or else the first Image among its children, gets the saved
    /// avatar sprite in Start.
    /// </summary>
    public GameObject avatar;
    /// <summary>
    /// Sprites indexed by the saved "avatar" value. A missing key reads as 0, so the first sprite
    /// is the default; a value at or past the array length throws, which ends Start before any
    /// label is written.
    /// </summary>
    public Sprite[] selectedAvatar;
    /// <summary>
    /// Button wired in Start to hide the "ExitUI" dialog.
    /// </summary>
    public Button exitNo;
    /// <summary>
    /// Button wired in Start to quit the application; Application.Quit has no effect when running
    /// inside the Unity Editor.
    /// </summary>
    public Button exitYes;
    
    /// <summary>
    /// Replays the "reward" animation on the object named "OdulluButton" every 5 real-time seconds,
    /// forever. Each pass starts a fresh copy of itself after the wait, so it stops only when this
    /// component is disabled or destroyed. The lookup runs again on every pass, so a missing or
    /// renamed object throws a null reference, which ends the loop.
    /// </summary>
    IEnumerator OdulluSallandır() {
        GameObject.Find("OdulluButton").GetComponent<Animator>().Play("reward");
        // WaitForSecondsRealtime ignores Time.timeScale, so the animation keeps repeating even
        // while the game runs with a time scale of 0.
        yield return new WaitForSecondsRealtime(5);
        StartCoroutine(OdulluSallandır());
    }
    /// <summary>
    /// Steps run in order and nothing catches errors: if a named object is missing or inactive,
    /// Find returns null, the call on it throws, and every later step is skipped while earlier ones
    /// stay in place. For example, a missing "bottom_panel" with "Reklam" at 1 leaves the exit
    /// buttons wired but the reward animation, avatar and all labels unset.
    /// </summary>
    void Start()
    {
        // "No" hides the dialog and lets taps pass through it, so its hidden buttons take no click.
        exitNo.onClick.AddListener(delegate {
                // The dialog is looked up each time No is clicked, so it must be active at that
                // moment; otherwise Find returns null and the handler throws.
                GameObject.Find("ExitUI").GetComponent<CanvasGroup>().alpha = 0;
                GameObject.Find("ExitUI").GetComponent<CanvasGroup>().interactable = false;
                GameObject.Find("ExitUI").GetComponent<CanvasGroup>().blocksRaycasts = false;
            }
        );
        exitYes.onClick.AddListener(delegate {
                Application.Quit();
            }
        );
        // PlayerPrefs.GetInt returns 0 for a missing key, so the layout change happens only once
        // "Reklam" has been saved as exactly 1; any other value leaves the panel where the scene
        // put it.
        int reklam = PlayerPrefs.GetInt("Reklam");
        if(reklam==1)
        {
            // Setting both y offsets to -150 while keeping each x moves the bottom and top edges
            // to 150 units below their matching anchor edges. The values are absolute, not added,
            // so running this again lands in the same place.
            GameObject.Find("bottom_panel").GetComponent<RectTransform>().offsetMin = new Vector2(GameObject.Find("bottom_panel").GetComponent<RectTransform>().offsetMin.x,-150);
            GameObject.Find("bottom_panel").GetComponent<RectTransform>().offsetMax = new Vector2(GameObject.Find("bottom_panel").GetComponent<RectTransform>().offsetMax.x,-150);
        }
        // A coroutine runs up to its first yield when started, so the first Play call happens
        // right here, inside Start, before the avatar and labels are set.
        StartCoroutine(OdulluSallandır());
        avatar.GetComponentInChildren<Image>().sprite = selectedAvatar[PlayerPrefs.GetInt("avatar")];
        // A missing "dil" key reads as 0, so English is the default and every nonzero value
        // selects Turkish. Both branches set the same object names in the same order, so a label
        // added to only one branch keeps its scene text in the other language.
        if (PlayerPrefs.GetInt("dil")==0)
        {
            // GetComponentInChildren returns the Text on the object itself or else the first one
            // beneath it, so these names can point either at a parent object or at the label
            // itself.
            GameObject.Find("HealtPB").GetComponentInChildren<Text>().text = "Health";
            GameObject.Find("EnergyPB").GetComponentInChildren<Text>().text = "Energy";
            GameObject.Find("SocialPB").GetComponentInChildren<Text>().text = "Social";
            GameObject.Find("bttn_info").GetComponentInChildren<Text>().text = "Information";
            GameObject.Find("bttn_business").GetComponentInChildren<Text>().text = "Business";
            GameObject.Find("bttn_shop").GetComponentInChildren<Text>().text = "Shop";
            GameObject.Find("bttn_social").GetComponentInChildren<Text>().text = "Social";
            // The channel name is shown exactly as saved, untranslated; this same line appears in
            // both branches.
            GameObject.Find("YourCN").GetComponentInChildren<Text>().text = PlayerPrefs.GetString("KanalAd");
            GameObject.Find("CN").GetComponentInChildren<Text>().text = "CHANNEL NAME";
            GameObject.Find("bttnGoPro").GetComponentInChildren<Text>().text = "VO PRO";
            GameObject.Find("bttnGamingComputer").GetComponentInChildren<Text>().text = "GAMING COMPUTER";
            GameObject.Find("bttnHouse").GetComponentInChildren<Text>().text = "HOUSE";
            // Start writes the same fixed wording to all three of these status texts; no saved
            // value is consulted for them in this class.
            GameObject.Find("GPInfo").GetComponentInChildren<Text>().text = "NO!";
            GameObject.Find("GCInfo").GetComponentInChildren<Text>().text = "NO!";
            GameObject.Find("HInfo").GetComponentInChildren<Text>().text = "NO!";
            // Names ending in "TTText" use GetComponent, so the Text must sit on the named object
            // itself; a Text placed only on a child is not found, and the assignment throws.
            GameObject.Find("VPTTText").GetComponent<Text>().text = "GO SHOP";
            GameObject.Find("GCTTText").GetComponent<Text>().text = "GO SHOP";
            GameObject.Find("HTTText").GetComponent<Text>().text = "GO SHOP";
            // The leading space is part of the label text and is kept the same way in both
            // languages.
            GameObject.Find("bttnSleep").GetComponentInChildren<Text>().text = " SLEEP";
            GameObject.Find("bttnRecordVideo").GetComponentInChildren<Text>().text = " RECORD A VİDEO";
            GameObject.Find("bttnBurgerShop").GetComponentInChildren<Text>().text = " WORK A BURGER SHOP";
            GameObject.Find("bttnaVlog").GetComponentInChildren<Text>().text = " RECORD VLOG";
            GameObject.Find("bttnLetsPlay").GetComponentInChildren<Text>().text = " RECORD A LETS PLAY VIDEO";
            GameObject.Find("bttnSmallAd").GetComponentInChildren<Text>().text = " SMALL AD";
            GameObject.Find("bttnBigAd").GetComponentInChildren<Text>().text = " BIG AD";
            GameObject.Find("bttnYTMovie").GetComponentInChildren<Text>().text = " YOUTUBE MOVIE";
            GameObject.Find("bttnHollywoodMovie").GetComponentInChildren<Text>().text = " HOLLYWOOD MOVIE";
            // Names ending in "-" get the Health, Energy and Social changes, and those ending in
            // "+" get the Money and Subscriber changes. These are display strings only; nothing in
            // this class applies the figures.
            GameObject.Find("S-").GetComponentInChildren<Text>().text = "Health -10 | Energy +20 | Social -5";
            GameObject.Find("RV-").GetComponentInChildren<Text>().text = "Health -10 | Energy -10 | Social -5";
            GameObject.Find("RV+").GetComponentInChildren<Text>().text = "Money +15 | Subscriber +30";
            GameObject.Find("BS-").GetComponentInChildren<Text>().text = "Health -10 | Energy -20 | Social -10";
            GameObject.Find("BS+").GetComponentInChildren<Text>().text = "Money +60 | Subscriber 0";
            GameObject.Find("V-").GetComponentInChildren<Text>().text = "Health -10 | Energy -20 | Social -10";
            GameObject.Find("V+").GetComponentInChildren<Text>().text = "Money +40 | Subscriber +60";
            GameObject.Find("LP-").GetComponentInChildren<Text>().text = "Health -10 | Energy -10 | Social -10";
            GameObject.Find("LP+").GetComponentInChildren<Text>().text = "Money +60 | Subscriber +60";
            GameObject.Find("SA-").GetComponentInChildren<Text>().text = "Health -10 | Energy -20 | Social -20";
            GameObject.Find("SA+").GetComponentInChildren<Text>().text = "Money +300 | Subscriber +150";
            GameObject.Find("BA-").GetComponentInChildren<Text>().text = "Health -20 | Energy -20 | Social -20";
            GameObject.Find("BA+").GetComponentInChildren<Text>().text = "Money +1.5K | Subscriber +250";
            GameObject.Find("YT-").GetComponentInChildren<Text>().text = "Health -20 | Energy -20 | Social -40";
            GameObject.Find("YT+").GetComponentInChildren<Text>().text = "Money +8K | Subscriber +4K";
            GameObject.Find("HM-").GetComponentInChildren<Text>().text = "Health -20 | Energy -20 | Social -60";
            GameObject.Find("HM+").GetComponentInChildren<Text>().text = "Money +15K | Subscriber +15K";
            // Requirement texts carry their thresholds as fixed strings with the same figures in
            // both languages; this class checks none of them.
            GameObject.Find("VTTText").GetComponent<Text>().text = "You Need a Vo Pro";
            GameObject.Find("LPTTText").GetComponent<Text>().text = "You Need a Gaming Computer";
            GameObject.Find("SATTText").GetComponent<Text>().text = "You Need a 5K Subscriber";
            GameObject.Find("BATTText").GetComponent<Text>().text = "You Need a 20K Subscriber";
            GameObject.Find("YTMTTText").GetComponent<Text>().text = "You Need a 100K Subscriber";
            GameObject.Find("HMTTText").GetComponent<Text>().text = "You Need a 1M Subscriber";
            // Prices are written straight into the labels, "$" here and "₺" in the Turkish branch
            // with the same numbers, so a price change must be made in both branches.
            GameObject.Find("bttnHotDog").GetComponentInChildren<Text>().text = " HOT DOG (5$)";
            GameObject.Find("bttnBlueBull").GetComponentInChildren<Text>().text = " BLUE BULL (20$)";
            GameObject.Find("bttnRestaurant").GetComponentInChildren<Text>().text = " RESTAURANT (20$)";
            GameObject.Find("bttnSteroit").GetComponentInChildren<Text>().text = " STEROID (500$)";
            GameObject.Find("bttnGYM").GetComponentInChildren<Text>().text = " GYM (500$)";
            GameObject.Find("bttnGoProShop").GetComponentInChildren<Text>().text = " VO PRO (1000$)";
            GameObject.Find("bttnGamingComputerShop").GetComponentInChildren<Text>().text = " GAMING COMPUTER (2000$)";
            GameObject.Find("bttnHouseShop").GetComponentInChildren<Text>().text = " HOUSE (5000$)";
            // Several short names here differ only slightly from others, such as "S" and "S-" or
            // "GTC" and "GTCo". Find matches the whole name, so they do not clash, but each must
            // match its scene object exactly.
            GameObject.Find("HD").GetComponentInChildren<Text>().text = "Health +10 | Energy -5 | Social -5";
            GameObject.Find("BB").GetComponentInChildren<Text>().text = "Health 0 | Energy +20 | Social -5";
            GameObject.Find("R").GetComponentInChildren<Text>().text = "Health +20 | Energy 0 | Social -5";
            GameObject.Find("S").GetComponentInChildren<Text>().text = "Max Health +50";
            GameObject.Find("G").GetComponentInChildren<Text>().text = "Max Energy +50";
            GameObject.Find("bttnbeer").GetComponentInChildren<Text>().text = "GO DRINKING BEER WITH FRIENDS (5$)";
            GameObject.Find("bttnCinema").GetComponentInChildren<Text>().text = "GO TO CINEMA WITH YOUR GF (15$)";
            GameObject.Find("bttnFamily").GetComponentInChildren<Text>().text = "DINNER WITH FAMILY (30$)";
            GameObject.Find("bttnFriend").GetComponentInChildren<Text>().text = "HIKING WITH FRIENDS (150$)";
            GameObject.Find("bttnKamping").GetComponentInChildren<Text>().text = "GO TO CAMPING (200$)";
            GameObject.Find("bttnConcert").GetComponentInChildren<Text>().text = "GO TO CONCERT (450$)";
            GameObject.Find("bttnThailand").GetComponentInChildren<Text>().text = "THAILAND FOR HOLIDAY (1200$)";
            // Four of these lines also list a Subscriber gain; writing the text is all this class
            // does with them.
            GameObject.Find("GDBWYF").GetComponentInChildren<Text>().text = "Health +5 | Energy -5 | Social +10";
            GameObject.Find("GTCWYGF").GetComponentInChildren<Text>().text = "Health +10 | Energy -10 | Social +20";
            GameObject.Find("DWF").GetComponentInChildren<Text>().text = "Health +20 | Energy -10 | Social +30";
            GameObject.Find("HWF").GetComponentInChildren<Text>().text = "Health -10 | Energy -10 | Social +40 | Subscriber +100";
            GameObject.Find("GTC").GetComponentInChildren<Text>().text = "Health -10 | Energy -20 | Social +40 | Subscriber +120";
            GameObject.Find("GTCo").GetComponentInChildren<Text>().text = "Health -10 | Energy -10 | Social +50 | Subscriber +180";
            GameObject.Find("TFH").GetComponentInChildren<Text>().text = "Health -30 | Energy +20 | Social +100 | Subscriber +200";
            // Like the "TTText" names, these four use GetComponent, so each named object must
            // carry its own Text rather than hold it in a child.
            GameObject.Find("ExitTitle").GetComponent<Text>().text = "Exit";
            GameObject.Find("ExitText").GetComponent<Text>().text = "Are you sure you want to exit the game?";
            GameObject.Find("ExitNo").GetComponent<Text>().text = "No";
            GameObject.Find("ExitYes").GetComponent<Text>().text = "Yes";
        }
        else {
            // Turkish branch: mirrors the English branch name for name and line for line; only the
            // strings differ.
            GameObject.Find("HealtPB").GetComponentInChildren<Text>().text = "Can";
            GameObject.Find("EnergyPB").GetComponentInChildren<Text>().text = "Enerji";
            GameObject.Find("SocialPB").GetComponentInChildren<Text>().text = "Sosyal";
            GameObject.Find("bttn_info").GetComponentInChildren<Text>().text = "Bilgilendirme";
            GameObject.Find("bttn_business").GetComponentInChildren<Text>().text = "İş";
            GameObject.Find("bttn_shop").GetComponentInChildren<Text>().text = "Mağaza";
            GameObject.Find("bttn_social").GetComponentInChildren<Text>().text = "Sosyal";
            GameObject.Find("YourCN").GetComponentInChildren<Text>().text = PlayerPrefs.GetString("KanalAd");
            GameObject.Find("CN").GetComponentInChildren<Text>().text = "KANAL İSMİ";
            GameObject.Find("bttnGoPro").GetComponentInChildren<Text>().text = "VO PRO";
            GameObject.Find("bttnGamingComputer").GetComponentInChildren<Text>().text = "OYUNCU BİLGİSAYARI";
            GameObject.Find("bttnHouse").GetComponentInChildren<Text>().text = "EV";
            GameObject.Find("GPInfo").GetComponentInChildren<Text>().text = "ALINMADI!";
            GameObject.Find("GCInfo").GetComponentInChildren<Text>().text = "ALINMADI!";
            GameObject.Find("HInfo").GetComponentInChildren<Text>().text = "ALINMADI!";
            GameObject.Find("VPTTText").GetComponent<Text>().text = "MAĞAZAYA GİT";
            GameObject.Find("GCTTText").GetComponent<Text>().text = "MAĞAZAYA GİT";
            GameObject.Find("HTTText").GetComponent<Text>().text = "MAĞAZAYA GİT";
            GameObject.Find("bttnSleep").GetComponentInChildren<Text>().text = " UYU";
            GameObject.Find("bttnRecordVideo").GetComponentInChildren<Text>().text = " VİDEO ÇEK";
            GameObject.Find("bttnBurgerShop").GetComponentInChildren<Text>().text = " HAMBURGERCİDE ÇALIŞ";
            GameObject.Find("bttnaVlog").GetComponentInChildren<Text>().text = " VLOG ÇEK";
            GameObject.Find("bttnLetsPlay").GetComponentInChildren<Text>().text = " LETS PLAY VİDEOSU ÇEK";
            GameObject.Find("bttnSmallAd").GetComponentInChildren<Text>().text = " KÜÇÜK BİR REKLAM FİLMİ ÇEK";
            GameObject.Find("bttnBigAd").GetComponentInChildren<Text>().text = " BÜYÜK BİR REKLAM FİLMİ ÇEK";
            GameObject.Find("bttnYTMovie").GetComponentInChildren<Text>().text = " YOUTUBE FİLMİ ÇEK";
            GameObject.Find("bttnHollywoodMovie").GetComponentInChildren<Text>().text = " HOLLYWOOD FİLMİ ÇEK";
            // Same figures, in the same order, as the matching English lines.
            GameObject.Find("S-").GetComponentInChildren<Text>().text = "Can -10 | Enerji +20 | Sosyal -5";
            GameObject.Find("RV-").GetComponentInChildren<Text>().text = "Can -10 | Enerji -10 | Sosyal -5";
            GameObject.Find("RV+").GetComponentInChildren<Text>().text = "Para +15 | Abone +30";
            GameObject.Find("BS-").GetComponentInChildren<Text>().text = "Can -10 | Enerji -20 | Sosyal -10";
            GameObject.Find("BS+").GetComponentInChildren<Text>().text = "Para +60 | Abone 0";
            GameObject.Find("V-").GetComponentInChildren<Text>().text = "Can -10 | Enerji -20 | Sosyal -10";
            GameObject.Find("V+").GetComponentInChildren<Text>().text = "Para +40 | Abone +60";
            GameObject.Find("LP-").GetComponentInChildren<Text>().text = "Can -10 | Enerji -10 | Sosyal -10";
            GameObject.Find("LP+").GetComponentInChildren<Text>().text = "Para +60 | Abone +60";
            GameObject.Find("SA-").GetComponentInChildren<Text>().text = "Can -10 | Enerji -20 | Sosyal -20";
            GameObject.Find("SA+").GetComponentInChildren<Text>().text = "Para +300 | Abone +150";
            GameObject.Find("BA-").GetComponentInChildren<Text>().text = "Can -20 | Enerji -20 | Sosyal -20";
            GameObject.Find("BA+").GetComponentInChildren<Text>().text = "Para +1.5K | Abone +250";
            GameObject.Find("YT-").GetComponentInChildren<Text>().text = "Can -20 | Enerji -20 | Sosyal -40";
            GameObject.Find("YT+").GetComponentInChildren<Text>().text = "Para +8K | Abone +4K";
            GameObject.Find("HM-").GetComponentInChildren<Text>().text = "Can -20 | Enerji -20 | Sosyal -60";
            GameObject.Find("HM+").GetComponentInChildren<Text>().text = "Para +15K | Abone +15K";
            GameObject.Find("VTTText").GetComponent<Text>().text = "Vo Pro'ya İhtiyacın Var";
            GameObject.Find("LPTTText").GetComponent<Text>().text = "Oyuncu Bilgisayarına İhtiyacın Var";
            GameObject.Find("SATTText").GetComponent<Text>().text = "5K Aboneye İhtiyacın Var";
            GameObject.Find("BATTText").GetComponent<Text>().text = "20K Aboneye İhtiyacın Var";
            GameObject.Find("YTMTTText").GetComponent<Text>().text = "100K Aboneye İhtiyacın Var";
            GameObject.Find("HMTTText").GetComponent<Text>().text = "1M Aboneye İhtiyacın Var";
            // Same prices as the English branch, shown with "₺" and with no space before the
            // parenthesis.
            GameObject.Find("bttnHotDog").GetComponentInChildren<Text>().text = " SOSİSLİ(5₺)";
            GameObject.Find("bttnBlueBull").GetComponentInChildren<Text>().text = " BLUE BULL(20₺)";
            GameObject.Find("bttnRestaurant").GetComponentInChildren<Text>().text = " RESTAURANT(20₺)";
            GameObject.Find("bttnSteroit").GetComponentInChildren<Text>().text = " STEROID(500₺)";
            GameObject.Find("bttnGYM").GetComponentInChildren<Text>().text = " SPOR SALONU(500₺)";
            GameObject.Find("bttnGoProShop").GetComponentInChildren<Text>().text = " VO PRO(1000₺)";
            GameObject.Find("bttnGamingComputerShop").GetComponentInChildren<Text>().text = " OYUNCU BİLGİSAYARI(2000₺)";
            GameObject.Find("bttnHouseShop").GetComponentInChildren<Text>().text = " EV(5000₺)";
            GameObject.Find("HD").GetComponentInChildren<Text>().text = "Can +10 | Enerji -5 | Sosyal -5";
            GameObject.Find("BB").GetComponentInChildren<Text>().text = "Can 0 | Enerji +20 | Sosyal -5";
            GameObject.Find("R").GetComponentInChildren<Text>().text = "Can +20 | Enerji 0 | Sosyal -5";
            GameObject.Find("S").GetComponentInChildren<Text>().text = "Max Can +50";
            GameObject.Find("G").GetComponentInChildren<Text>().text = "Max Enerji +50";
            GameObject.Find("bttnbeer").GetComponentInChildren<Text>().text = "ARKADAŞLARINLA BİRA İÇMEYE ÇIK (5₺)";
            GameObject.Find("bttnCinema").GetComponentInChildren<Text>().text = "KIZ ARKADAŞINLA SİNEMAYA GİT (15₺)";
            GameObject.Find("bttnFamily").GetComponentInChildren<Text>().text = "AİLENLE AKŞAM YEMEĞİNE ÇIK (30₺)";
            GameObject.Find("bttnFriend").GetComponentInChildren<Text>().text = "DOĞA YÜRÜYÜŞÜNE ÇIK (150₺)";
            GameObject.Find("bttnKamping").GetComponentInChildren<Text>().text = "KAMPA GİT (200₺)";
            GameObject.Find("bttnConcert").GetComponentInChildren<Text>().text = "KONSERE GİT (450₺)";
            GameObject.Find("bttnThailand").GetComponentInChildren<Text>().text = "TAYLAND'A TATİLE GİT (1200₺)";
            GameObject.Find("GDBWYF").GetComponentInChildren<Text>().text = "Can +5 | Enerji -5 | Sosyal +10";
            GameObject.Find("GTCWYGF").GetComponentInChildren<Text>().text = "Can +10 | Enerji -10 | Sosyal +20";
            GameObject.Find("DWF").GetComponentInChildren<Text>().text = "Can +20 | Enerji -10 | Sosyal +30";
            GameObject.Find("HWF").GetComponentInChildren<Text>().text = "Can -10 | Enerji -10 | Sosyal +40 | Abone +100";
            GameObject.Find("GTC").GetComponentInChildren<Text>().text = "Can -10 | Enerji -20 | Sosyal +40 | Abone +120";
            GameObject.Find("GTCo").GetComponentInChildren<Text>().text = "Can -10 | Enerji -10 | Sosyal +50 | Abone +180";
            GameObject.Find("TFH").GetComponentInChildren<Text>().text = "Can -30 | Enerji +20 | Sosyal +100 | Abone +200";
            GameObject.Find("ExitTitle").GetComponent<Text>().text = "Çıkış";
            GameObject.Find("ExitText").GetComponent<Text>().text = "Çıkmak istediğine emin misin?";
            GameObject.Find("ExitNo").GetComponent<Text>().text = "Hayır";
            GameObject.Find("ExitYes").GetComponent<Text>().text = "Evet";
        }
    }
}
