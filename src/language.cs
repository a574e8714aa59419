/*
 * Drives the main menu. It starts the Play Games sign-in, wires the English and Turkish buttons to
 * store "dil", and rewrites every menu label each frame so a language switch shows at once.
 * Because labels are found by name every frame, all these objects must be active while this runs.
 */
using UnityEngine;
using UnityEngine.UI;
public class language : MonoBehaviour
{
    public Button bttnEn;
    public Button bttnTr;
    
    void Start()
    {

       GetComponent<GooglePlaygamesScript>().Singin();
         // 0 selects English and 1 Turkish, the values every other screen checks.
         bttnEn.onClick.AddListener(delegate{ PlayerPrefs.SetInt("dil",0);});
        bttnTr.onClick.AddListener(delegate{ PlayerPrefs.SetInt("dil",1);});
    }
    private void Update() {
        if( PlayerPrefs.GetInt("dil")==0)
        {
            GameObject.Find("SettingsTitle").GetComponent<Text>().text="Settings";
            GameObject.Find("bttnLanguage").GetComponentInChildren<Text>().text="Language";
            GameObject.Find("bttnCredits").GetComponentInChildren<Text>().text="Credits";
            GameObject.Find("VolumeText").GetComponent<Text>().text="Volume";
            GameObject.Find("MusicText").GetComponent<Text>().text="Music";
            GameObject.Find("LanguageTitle").GetComponent<Text>().text="Language";
            GameObject.Find("bttnNoAds").GetComponentInChildren<Text>().text="No\nAds";
            GameObject.Find("CreditsTitle").GetComponent<Text>().text="Credits";
            // The font size changes with the language so the two-line No Ads label fits: 80 for
            // English and 50 for the longer Turkish text.
            GameObject.Find("bttnNoAds").GetComponentInChildren<Text>().fontSize=80;
            GameObject.Find("bttnPlay").GetComponentInChildren<Text>().text="Play";
           GameObject.Find("bttnhowtoplay").GetComponentInChildren<Text>().text="How to Play";
        }
        else 
        {
            GameObject.Find("SettingsTitle").GetComponent<Text>().text="Ayarlar";
            GameObject.Find("bttnLanguage").GetComponentInChildren<Text>().text="Dil";
            GameObject.Find("bttnCredits").GetComponentInChildren<Text>().text="Jenerik";
            GameObject.Find("VolumeText").GetComponent<Text>().text="Ses";
            GameObject.Find("MusicText").GetComponent<Text>().text="Müzik";
            GameObject.Find("LanguageTitle").GetComponent<Text>().text="Dil";
             GameObject.Find("CreditsTitle").GetComponent<Text>().text="Jenerik";
             GameObject.Find("bttnhowtoplay").GetComponentInChildren<Text>().text="Nasıl Oynanır";
              GameObject.Find("bttnPlay").GetComponentInChildren<Text>().text="Oyna";
            GameObject.Find("bttnNoAds").GetComponentInChildren<Text>().text="Reklamları\nKaldır";
            GameObject.Find("bttnNoAds").GetComponentInChildren<Text>().fontSize=50;
        }
    }
}
