/*
 * Keeps volume settings in PlayerPrefs as 0–1 floats under "Volume" and "Music". With main set,
 * Start applies Volume to the three screen audio sources and Music to this object's AudioSource,
 * then starts playback. Otherwise Start finds both sliders by name, saves 0.5 for any missing key,
 * and shows stored values on a 0–100 scale; the change handlers divide by 100 before saving, so a
 * slider at 80 stores 0.8.
 */
using UnityEngine;
using UnityEngine.UI;


public class Ses : MonoBehaviour
{
    private Slider Volume_slider, Music_Slider;
    public bool main;
    private AudioSource As;
    public AudioSource Ekran2Audio, Ekran3Audio, Ekran4Audio;

    private void Start()
    {
       
        if (main)
        {
            float volume = PlayerPrefs.GetFloat("Volume");
            Ekran2Audio.volume= volume;
            Ekran3Audio.volume= volume;
            Ekran4Audio.volume= volume;

            As = GetComponent<AudioSource>();
            float music = PlayerPrefs.GetFloat("Music");
            As.volume = music;
            As.Play();
        }
        else
        {
            Volume_slider = GameObject.Find("Slider_Volume").GetComponent<Slider>();
            Music_Slider = GameObject.Find("Slider_Music").GetComponent<Slider>();


            // On first run the key is saved as 0.5, but the slider keeps whatever value it already
            // has.
            if (!PlayerPrefs.HasKey("Volume"))
            {
                PlayerPrefs.SetFloat("Volume", 0.5f);
            }
            else
            {
                float Volume = PlayerPrefs.GetFloat("Volume");

                Volume_slider.value = Volume*100;
            }

            if (!PlayerPrefs.HasKey("Music"))
            {
                PlayerPrefs.SetFloat("Music", 0.5f);
            }
            else
            {
                float Music = PlayerPrefs.GetFloat("Music");

                Music_Slider.value = Music*100;
            }
        }
        
    }

    public void VolumeDegisim()
    {
        // Volume_slider is assigned only in Start on the non-main path.
        float Volume =Volume_slider.value / 100;
        PlayerPrefs.SetFloat("Volume", Volume);
    }
    public void MusicDegisim()
    {
        float Music = Music_Slider.value / 100;
        PlayerPrefs.SetFloat("Music", Music);
    }
}
