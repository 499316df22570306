/*
 * Sets up a bottom banner and an interstitial ad when the component starts, and keeps the object
 * alive across scene loads. It exposes show, hide and destroy calls through a static reference.
 * The banner is requested in Start and shown a tenth of a second later, and the interstitial
 * appears only when ShowBigAd finds it loaded.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
public class AdManager : MonoBehaviour
    {
        public static AdManager instance;
        private BannerView bannerView;
        private InterstitialAd inter;
        int purchase;

        void Awake()
        {
            // Each Awake overwrites the static reference, so the most recently woken AdManager is
            // the one other code reaches.
            instance = this;
        }

        void Start()
        {
            this.bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Bottom);
            AdRequest request = new AdRequest.Builder().Build();
            this.bannerView.LoadAd(request);
            // Full Screen Ads
            CreateBigAd();
            DontDestroyOnLoad(this);
            Invoke("ShowAd",0.1f);
          
    }
   

    //BIG

    public void CreateBigAd()
    {
        inter = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        AdRequest request = new AdRequest.Builder().Build();
        inter.LoadAd(request);
    }

    public void ShowBigAd()
    {
        if (inter.IsLoaded()) inter.Show();
    }

    public void ShowAd()
    {
        bannerView.Show();
        print("show ad");
    }

    public void HideAd()
    {
        bannerView.Hide();
        print("hide ad");
    }
    public void DestroyAd()
    {
        print("destroy ads");
        bannerView.Destroy();
    }
}
