/*
 * Shows a two-page tutorial. Start marks "Tutorial" as seen and shows page one in the language
 * given by "dil": 0 selects the en sprites, any other value the tr sprites. The first button press
 * shows page two; the next press loads level 3 if a "Kanal" key exists, otherwise level 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialScript : MonoBehaviour
{
    public Image alan;
    public Sprite en1, en2, tr1, tr2;
    /// <summary>
    /// Stays false until the first press; after that, every press loads a level.
    /// </summary>
    private bool iki = false;
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        int dil = PlayerPrefs.GetInt("dil");
        if (dil == 0) //English
        {
            alan.sprite = en1;
        }
        else
        {
            alan.sprite = tr1;
        }
    }

    public void Button_basma()
    {
        int dil = PlayerPrefs.GetInt("dil");
        if (!iki)
        {
            iki = true;
            if (dil == 0) //English
            {
                alan.sprite = en2;
            }
            else
            {
                alan.sprite = tr2;
            }
        }
        else
        {
            if (PlayerPrefs.HasKey("Kanal"))
            {
                GameObject.Find("LevelLoader").GetComponent<LevelLoader>().LoadLvl(3);
            }
            else
            {
                GameObject.Find("LevelLoader").GetComponent<LevelLoader>().LoadLvl(1);
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
