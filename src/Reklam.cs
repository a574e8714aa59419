/*
 * Manages the banner, interstitial and rewarded video ads for the scene. Start reads the "Reklam"
 * preference: a value of 1 turns off the banner and stops the interstitial from being shown or
 * reloaded, yet the interstitial is still loaded once and rewarded ads stay available. Closing
 * either full-screen ad loads the next one, and a reward adds 50 money to GamePlay and refreshes
 * it.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;

public class Reklam : MonoBehaviour
{
    private BannerView BannerAd;
    private InterstitialAd interstitial;
    private RewardBasedVideoAd RewardbasedAd;

    private string BannerID = "YOUR_BANNER_AD_UNIT_ID";
    private string interstitialID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
    private string odulluID= "YOUR_REWARDED_AD_UNIT_ID";
    /// <summary>
    /// Start clears this when "Reklam" is 1; it gates creating the banner, showing the interstitial
    /// and reloading it.
    /// </summary>
    private bool reklamgoster=true;

    void Start()
    {
        int reklamstatus = PlayerPrefs.GetInt("Reklam");
        Debug.Log("ReklamDurumu: " + reklamstatus);
        if (reklamstatus == 1)
        {
            reklamgoster = false;
        }

        BannerYukle();

        interstitial = new InterstitialAd(interstitialID);
        AdRequest interstitialRequest = new AdRequest.Builder().Build();
        interstitial.LoadAd(interstitialRequest);
        interstitial.OnAdClosed += interstitialClosed;



       
        AdRequest OdulluRequest = new AdRequest.Builder().Build();

        RewardbasedAd = RewardBasedVideoAd.Instance;
        RewardbasedAd.LoadAd(OdulluRequest, odulluID);
        RewardbasedAd.OnAdRewarded += Rewarded;
        // Reloading on close keeps a rewarded ad ready for the next OdulluReklam call.
        RewardbasedAd.OnAdClosed += RewardVideoRequest;
    }

    /// <summary>
    /// The rewarded ad is one shared instance, so a scene loaded again must not find this
    /// component's handlers still on it.
    /// </summary>
    void OnDestroy()
    {
        RewardbasedAd.OnAdRewarded -= Rewarded;
        RewardbasedAd.OnAdClosed -= RewardVideoRequest;
    }

    void interstitialClosed(object sender, EventArgs args)
    {

        if (reklamgoster)
        {
            AdRequest reklamrequest = new AdRequest.Builder().Build();
            interstitial.LoadAd(reklamrequest);
        }
    }

    private void RewardVideoRequest(object sender, EventArgs arg)
    {

        AdRequest reklamrequest = new AdRequest.Builder().Build();
        RewardbasedAd.LoadAd(reklamrequest, odulluID);
    }

    private void Rewarded(object sender, Reward arg)
    {
        // Needs a GamePlay on this same object; Guncelle runs after money changes.
        GetComponent<GamePlay>().money += 50;
        GetComponent<GamePlay>().Guncelle();
    }

    private void BannerYukle()
    {
        if (reklamgoster)
        {
            BannerAd = new BannerView(BannerID, AdSize.Banner, AdPosition.Bottom);
            AdRequest bannerrequest = new AdRequest.Builder().Build();
            BannerAd.LoadAd(bannerrequest);

        }
    }

    public void ReklamDestroy()
    {
        if (reklamgoster)
        {
            // BannerAd exists only if reklamgoster was true in Start, hence the same guard here.
            BannerAd.Destroy();
        }
        interstitial.Destroy();
    }

    public void OdulluReklam()
    {
       // When no rewarded ad has loaded yet, the request is dropped without feedback.
       if (RewardbasedAd.IsLoaded())
        {
            RewardbasedAd.Show();
           
        }
    }
    public void FullScreenAd()
    {
        if (reklamgoster)
        {

            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }
        }
    }
}
