/*
 * Runs the channel-name screen. It prefills the input field from the saved "KanalAd" value, sets
 * the label and placeholder in the language chosen by "dil", and KanalismiKaydet stores the
 * current text.
 */
using UnityEngine;
using UnityEngine.UI;
public class Kanalismi : MonoBehaviour
{
   public Text channelname;
    void Start()
    {
        
        if(PlayerPrefs.HasKey("KanalAd"))
        {
            // On a first visit nothing is saved, so the field starts empty and shows its
            // placeholder.
            GameObject.Find("inputField").GetComponent<InputField>().text=PlayerPrefs.GetString("KanalAd");
        }
         if(PlayerPrefs.GetInt("dil")==0)
        {
            GameObject.Find("txtChannel").GetComponent<Text>().text= "Channel Name";
            GameObject.Find("inputField").GetComponentInChildren<Text>().text="Channel Name";
        }
        else
        {
            GameObject.Find("txtChannel").GetComponent<Text>().text= "Kanal Adı";
            GameObject.Find("inputField").GetComponentInChildren<Text>().text="Kanal Adı";
        }
    }

    public void KanalismiKaydet()
    {
        // channelname is assigned in the inspector, and whatever it currently shows is saved,
        // including an empty string.
        PlayerPrefs.SetString("KanalAd",channelname.text);
    }
}
