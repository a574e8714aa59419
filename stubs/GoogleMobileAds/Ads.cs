// Stand-in for the Google Mobile Ads plugin (GoogleMobileAds.Api): no network. LoadAd makes an ad
// ready; Show shows a ready ad once and closes it, a rewarded one paying its reward first. What
// was loaded, shown and destroyed is written to AdLog.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public static class AdLog
    {
        public static readonly List<string> Entries = new List<string>();

        /// <summary>An empty log and a new rewarded ad with no listeners.</summary>
        public static void Reset()
        {
            Entries.Clear();
            RewardBasedVideoAd.Instance = new RewardBasedVideoAd();
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Bottom }

    public class Reward : EventArgs { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) => AdLog.Entries.Add("banner loaded");
        public void Destroy() => AdLog.Entries.Add("banner destroyed");
    }

    public class InterstitialAd
    {
        bool ready;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            ready = true;
            AdLog.Entries.Add("interstitial loaded");
        }

        public bool IsLoaded() => ready;

        public void Show()
        {
            if (!ready) return;
            ready = false;
            AdLog.Entries.Add("interstitial shown");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            ready = false;
            AdLog.Entries.Add("interstitial destroyed");
        }
    }

    public class RewardBasedVideoAd
    {
        bool ready;
        public static RewardBasedVideoAd Instance { get; internal set; } = new RewardBasedVideoAd();
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            ready = true;
            AdLog.Entries.Add("rewarded loaded");
        }

        public bool IsLoaded() => ready;

        public void Show()
        {
            if (!ready) return;
            ready = false;
            AdLog.Entries.Add("rewarded shown");
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
