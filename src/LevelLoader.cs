/*
 * Loads scenes asynchronously, showing a loading screen with a progress slider while they load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour
{
    public GameObject loadingScreen;
    public Slider slider;

    public void LoadLvl(int sceneIndex) 
    {
        StartCoroutine(LoadAsynchronously(sceneIndex));
    }
    /// <summary>
    /// Chooses a scene by build index: 4 when the "Tutorial" key has never been set, then 3 when a
    /// save exists ("Kanal"), and otherwise 1.
    /// </summary>
    public void  GirisLevelLoad()
    {
        if(!PlayerPrefs.HasKey("Tutorial"))
        {
           StartCoroutine(LoadAsynchronously(4));
        }
        else if( PlayerPrefs.HasKey("Kanal"))
        {
            StartCoroutine(LoadAsynchronously(3));
        }
        else
        {
            StartCoroutine(LoadAsynchronously(1));
        }
    }

    IEnumerator LoadAsynchronously(int sceneIndex)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);

         // Activated after the load starts; loadingScreen and slider must be assigned in the
         // inspector.
         loadingScreen.SetActive(true);

        while (!operation.isDone)
        {
            // Unity reports progress up to 0.9 while loading, and the rest is activation, so
            // dividing by 0.9 maps loading to the full slider: 0.45 becomes 0.5.
            float progress = Mathf.Clamp01(operation.progress / 0.9f);
            slider.value = progress;
            
            yield return null;
        }
    }
}
