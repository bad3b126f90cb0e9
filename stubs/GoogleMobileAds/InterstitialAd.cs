// Stand-in for the Google Mobile Ads plug-in: no ad service is reached. An interstitial ad prints
// each load; Close plays the user closing a shown ad and raises OnAdClosed.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class InterstitialAd
    {
        /// <summary>Every ad loaded so far, in order.</summary>
        public static readonly List<InterstitialAd> loaded = new List<InterstitialAd>();
        public readonly string adUnitId;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            loaded.Add(this);
            Console.WriteLine("Ads: interstitial " + adUnitId + " loaded");
        }

        public void Close() => OnAdClosed?.Invoke(this, EventArgs.Empty);
    }
}
