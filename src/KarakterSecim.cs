/*
 * On the character-select screen, sets the title's language and stores the picked avatar index
 * before loading the Kanalismi scene.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class KarakterSecim : MonoBehaviour
{
    public GameObject bttnKarakter;
    void Start()
    {
        if(PlayerPrefs.GetInt("dil")==0)
        {
            GameObject.Find("txtKarakter").GetComponent<Text>().text= "Choose Your Character";
        }
        else
        {
            GameObject.Find("txtKarakter").GetComponent<Text>().text= "Karakterini Seç";
        }
    }

    public void bttnClick(int avatarSira)
    {
        PlayerPrefs.SetInt("avatar", avatarSira);
        SceneManager.LoadScene("Kanalismi");
    }
}
