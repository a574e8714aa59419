/*
 * Gives each click on this object's button a chance to trigger one of two configured events, a
 * good one or a bad one. Start caches the RandomEventUI panel and the required subscriber count
 * and item number from GamePlayFonkCaller, then hooks the click. RandomEvent checks these
 * requirements against GamePlay: if they fail, a Scaling animation plays; if they pass, a 10% roll
 * and then a coin flip pick an event. The chosen effects fill the panel's texts, colored by sign
 * and localized by the "dil" preference, are applied through GamePlay.ButtonBasmaWork, and the
 * panel fades in.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[RequireComponent(typeof(GamePlayFonkCaller))]
public class RandomEvents : MonoBehaviour
{
    /// <summary>
    /// Good event, set in the Inspector: a title and description for each language plus signed stat
    /// effects; negative effects are shown red.
    /// </summary>
    [Header("İyi Random Event")]
    public string G_TitleTR;
    public string G_AciklamaTR;
    public string G_TitleENG;
    public string G_AciklamaENG;
    public int G_HealtEffect;
    public int G_EnergyEffect;
    public int G_SocialEffect;
    public int G_MonetEffect;
    public int G_SubEffect;
    /// <summary>
    /// Bad event, with the same layout as the good one; it is used when the coin flip returns 0.
    /// </summary>
    [Header("Kötü Random Event")]
    public string B_TitleTR;
    public string B_AciklamaTR;
    public string B_TitleENG;
    public string B_AciklamaENG;
    public int B_HealtEffect;
    public int B_EnergyEffect;
    public int B_SocialEffect;
    public int B_MonetEffect;
    public int B_SubEffect;

    /// <summary>
    /// Found by name once in Start, so an object named RandomEventUI must exist in the scene by
    /// then; RandomEvent uses it without a null check.
    /// </summary>
    private GameObject RandomEventUI;
    /// <summary>
    /// Both requirement values are int copies taken in Start, so later changes on
    /// GamePlayFonkCaller are not seen here.
    /// </summary>
    private int neededsub;
    private int neededitem;
    void Start()
    {
        RandomEventUI = GameObject.Find("RandomEventUI");
        // Needs a Button on this object; RequireComponent only guarantees GamePlayFonkCaller.
        GetComponent<Button>().onClick.AddListener(RandomEvent);
        neededsub = GetComponent<GamePlayFonkCaller>().Neededsub;
        neededitem= GetComponent<GamePlayFonkCaller>().NeededItem;
    }

    public void RandomEvent()
    {
        // Red marks a negative effect, and green marks an effect that is zero or positive.
        Color red = new Color(0.82f, 0.25f, 0.25f);

        Color green = new Color(0.21f, 0.69f, 0.00f);
        // GamePlay is looked up by name on every click instead of being cached.
        GamePlay gameplay = GameObject.Find("Canvas").GetComponent<GamePlay>();

        // All three conditions must hold: subscribers at least neededsub, and energy and health
        // strictly above 20. For example, energy of exactly 20 fails and plays the Scaling hint.
        if (neededsub <= gameplay.GetSubsCount() &&gameplay.getEnergy() > 20 && gameplay.getHealt() > 20 )
        {

            // Only a return value of 1 counts as having the item; any other value plays the hint.
            if (gameplay.getItemEx(neededitem) == 1)
            {

                // The integer Random.Range excludes its maximum, so the roll is 0 to 9 and only 1
                // passes, a 10% chance. On a miss the click has no visible effect.
                if (UnityEngine.Random.Range(0, 10) == 1)
                {
                    // Returns 0 or 1 with even odds: 0 picks the bad event and 1 the good one, so
                    // each fires on 5% of eligible clicks.
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    { //Random Event Tahlili
                        // Needs at least seven Text children in this order: title, description,
                        // social, health, energy, subscribers, money; with fewer, the indexing
                        // below throws.
                        Text[] texts = RandomEventUI.GetComponentsInChildren<Text>();

                        // A zero effect counts as non-negative, so a B_SocialEffect of 0 is shown
                        // green.
                        if (B_SocialEffect < 0)
                        {
                            texts[2].color = red;
                        }
                        else
                        {
                            texts[2].color = green;
                        }
                        if (B_HealtEffect < 0)
                        {
                            texts[3].color = red;
                        }
                        else
                        {
                            texts[3].color = green;
                        }
                        if (B_EnergyEffect < 0)
                        {
                            texts[4].color = red;
                        }
                        else
                        {
                            texts[4].color = green;
                        }
                        if (B_SubEffect < 0)
                        {
                            texts[5].color = red;
                        }
                        else
                        {
                            texts[5].color = green;
                        }
                        if (B_MonetEffect < 0)
                        {
                            texts[6].color = red;
                        }
                        else
                        {
                            texts[6].color = green;
                        }

                        // A "dil" value of 0, which is also what GetInt returns when the key is
                        // missing, selects the ENG fields; any other value selects the TR fields.
                        if (PlayerPrefs.GetInt("dil") == 0)
                        {
                            texts[0].text = B_TitleENG;
                            texts[1].text = B_AciklamaENG;
                            texts[2].text = B_SocialEffect.ToString();
                            texts[3].text = B_HealtEffect.ToString();
                            texts[4].text = B_EnergyEffect.ToString();
                            texts[5].text = B_SubEffect.ToString();
                            texts[6].text = B_MonetEffect.ToString();
                        }
                        else
                        {
                            texts[0].text = B_TitleTR;
                            texts[1].text = B_AciklamaTR;
                            texts[2].text = B_SocialEffect.ToString();
                            texts[3].text = B_HealtEffect.ToString();
                            texts[4].text = B_EnergyEffect.ToString();
                            texts[5].text = B_SubEffect.ToString();
                            texts[6].text = B_MonetEffect.ToString();
                        }
                        // Arguments go in the order health, energy, social, money, subscribers,
                        // which differs from the text order; the two trailing zeros are passed as
                        // they stand.
                        gameplay.ButtonBasmaWork(B_HealtEffect, B_EnergyEffect, B_SocialEffect, B_MonetEffect, B_SubEffect,0,0);
                    // The panel is revealed only after its texts are set and the effects are
                    // applied.
                    RandomEventUI.GetComponent<Animator>().Play("Fade-in");

                    }
                    else
                    { //Random Event Tahlili
                        // Same steps as the bad branch, reading the G_ fields instead.
                        Text[] texts = RandomEventUI.GetComponentsInChildren<Text>();

                        if (G_SocialEffect < 0)
                        {
                            texts[2].color = red;
                        }
                        else
                        {
                            texts[2].color = green;
                        }
                        if (G_HealtEffect < 0)
                        {
                            texts[3].color = red;
                        }
                        else
                        {
                            texts[3].color = green;
                        }
                        if (G_EnergyEffect < 0)
                        {
                            texts[4].color = red;
                        }
                        else
                        {
                            texts[4].color = green;
                        }
                        if (G_SubEffect < 0)
                        {
                            texts[5].color = red;
                        }
                        else
                        {
                            texts[5].color = green;
                        }
                        if (G_MonetEffect < 0)
                        {
                            texts[6].color = red;
                        }
                        else
                        {
                            texts[6].color = green;
                        }

                        if (PlayerPrefs.GetInt("dil") == 0)
                        {
                            texts[0].text = G_TitleENG;
                            texts[1].text = G_AciklamaENG;
                            texts[2].text = G_SocialEffect.ToString();
                            texts[3].text = G_HealtEffect.ToString();
                            texts[4].text = G_EnergyEffect.ToString();
                            texts[5].text = G_SubEffect.ToString();
                            texts[6].text = G_MonetEffect.ToString();
                        }
                        else
                        {
                            texts[0].text = G_TitleTR;
                            texts[1].text = G_AciklamaTR;
                            texts[2].text = G_SocialEffect.ToString();
                            texts[3].text = G_HealtEffect.ToString();
                            texts[4].text = G_EnergyEffect.ToString();
                            texts[5].text = G_SubEffect.ToString();
                            texts[6].text = G_MonetEffect.ToString();
                        }
                        gameplay.ButtonBasmaWork(G_HealtEffect, G_EnergyEffect, G_SocialEffect, G_MonetEffect, G_SubEffect,0,0);
                        RandomEventUI.GetComponent<Animator>().Play("Fade-in");

                    }
                }
            }
            else
            {
                // A missing item plays Scaling on the first Animator found on this object or its
                // children.
                GetComponentInChildren<Animator>().Play("Scaling");

            }
        }
        else 
        {
            // A subscriber, energy or health requirement failed; the feedback is the same as for a
            // missing item.
            GetComponentInChildren<Animator>().Play("Scaling");
        }
    }
}
