/*
 * On Awake, creates one child UI Image for each entry in icons, named "icon" plus its index and
 * showing that sprite; an empty array creates nothing.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Assertions.Comparers;
using UnityEngine.Events;
using UnityEngine.UI;

public class IconPreview : MonoBehaviour
{
    public Sprite[] icons ;

    private GameObject icon;

    private void Awake()
    {
        
        for(int i=0; i< icons.Length; i++)
        {
            // icon is overwritten on each pass, so after the loop it refers only to the last child
            // created.
            icon = new GameObject("icon"+i);
            icon.transform.SetParent(gameObject.transform);
            icon.AddComponent<RectTransform>();
            icon.AddComponent<Image>();
            icon.GetComponent<Image>().sprite = icons[i];
        }

    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
