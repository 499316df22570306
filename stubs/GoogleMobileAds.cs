// Stand-in for the Google Mobile Ads plug-in: no ad service runs here. An ad is loaded once LoadAd is
// called; an interstitial shows once per load; showing, hiding and destroying print what a player would see.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class BannerView
    {
        readonly string adUnitId;
        bool loaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) { loaded = true; }

        public void Show()
        {
            if (loaded) MonoBehaviour.print("banner " + adUnitId + " shown");
        }

        public void Hide() { MonoBehaviour.print("banner " + adUnitId + " hidden"); }

        public void Destroy()
        {
            loaded = false;
            MonoBehaviour.print("banner " + adUnitId + " destroyed");
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) { loaded = true; }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if (loaded) MonoBehaviour.print("interstitial " + adUnitId + " shown");
            loaded = false;
        }

        public void Destroy() { loaded = false; }
    }
}
