/*
 * Plays the attached tooltip's Scaling animation when a requirement is unmet: for an item, when
 * getItemEx returns 0; for subscribers, when the count is below subsCount.
 */
using UnityEngine;
using UnityEngine.UI;

public class TooltipController : MonoBehaviour
{
    public Animator AttachedTooltip;

    void Start()
    {

    }

    public void TooltipwithItem(int ItemNumber)
    {
        int Itemvalue = GameObject.Find("Canvas").GetComponent<GamePlay>().getItemEx(ItemNumber);

        if (Itemvalue == 0)
        {
            AttachedTooltip.Play("Scaling"); 
        }
    }

    public void TooltipwithSubs(int subsCount)
    {
        int subsvalue = GameObject.Find("Canvas").GetComponent<GamePlay>().GetSubsCount();

        if (subsvalue <subsCount)
        {
            AttachedTooltip.Play("Scaling");
        }
    }
}
