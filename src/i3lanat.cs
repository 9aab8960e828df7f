/*
 * Shows ads around a respawn loop using the Google Mobile Ads SDK. When the mro slider falls to 0,
 * Update reactivates dri at its start position and requests an ad; nn also requests one. A request
 * is served only when no 40 s cooldown is running, and the kind of ad depends on comparing the
 * "hhhh1" preference with a running count of shows. When the cooldown ends, Update clears "hhhh3"
 * and preloads the kind of ad the next show will pick. Start must run first, because it
 * initializes the SDK, attaches the rewarded-video handlers and loads the first interstitial.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using GoogleMobileAds.Api;
using System;
using UnityEngine.UI;

public class i3lanat : MonoBehaviour
{
    /// <summary>
    /// Checked every frame. A value of 0 or less triggers the respawn, and the slider is then set
    /// back to 1.
    /// </summary>
    public Slider mro;
    public GameObject dri;
    /// <summary>
    /// dri's position when Start ran. Each respawn puts dri back there.
    /// </summary>
    Vector2 blasa;
    

    /// <summary>
    /// Seconds left in the cooldown after a show. It starts at 0, so the first request is served at
    /// once.
    /// </summary>
    float tow;
    /// <summary>
    /// Set to 1 by a show and cleared when its cooldown ends, so the end-of-cooldown work runs once
    /// per show.
    /// </summary>
    int a;

    /// <summary>
    /// Pending-request flag. It is cleared on every frame of a cooldown, so requests made during a
    /// cooldown are dropped.
    /// </summary>
    int n;
    /// <summary>
    /// Number of shows attempted since Start. It is compared with "hhhh1" to choose the kind of ad.
    /// </summary>
    int con;
  

    private BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;
    private float deltaTime = 0.0f;

    static string outputMessage = string.Empty;

    /// <summary>
    /// Write-only access to the static outputMessage, which all instances share.
    /// </summary>
    public static string OutputMessage
    {
        set { outputMessage = value; }
    }
    public void Start()
    {



        mro.value = 1;
        n = 0;
        con = 0;
        string appId = "YOUR_ADMOB_APP_ID";

        MobileAds.SetiOSAppPauseOnBackground(true);

        // Initialize the Google Mobile Ads SDK.
        MobileAds.Initialize(appId);

        // Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;


        // RewardBasedVideoAd is a singleton, so handlers should only be registered once.
        this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
        this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
        this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;


        this.RequestInterstitial();



        blasa = dri.transform.position;
    }

    public void Update()
    {
        // Running average of frame time that moves 10% of the way to each new frame's value. For
        // example, 0.02 and a 0.03 s frame give 0.021.
        this.deltaTime += (Time.deltaTime - this.deltaTime) * 0.1f;

        




        // During a cooldown, n is cleared again later in this same frame, so dri still respawns
        // but no ad follows.
        if (mro.value <= 0 )
        {
            n = 1;
            dri.SetActive(true);
            dri.transform.position = blasa;
            mro.value = 1;
        }
        if (tow <= 0 && n == 1)
        {
            // con is incremented before the test, so con-1 is the number of earlier shows.
            // driHaraka stores 1 or 2 in "hhhh1". With 1, show 1 is an interstitial, show 2 is the
            // rewarded video and later shows are interstitials. With no stored value, the default
            // 0 picks the rewarded video first.
            con++;

            if (PlayerPrefs.GetInt("hhhh1", 0) == con-1)
                {
                    this.ShowRewardBasedVideo();
                }
            else
                {
                    this.ShowInterstitial();

                    
                }

            // The cooldown starts whether or not an ad was ready. The countdown block below also
            // runs in this same frame.
            tow = 40;
            a = 1;
            n = 0;


        }
        if (0 < tow)
        {
            tow -= Time.deltaTime;
            n = 0;
        }
        else if (a == 1)
        {
            // Resetting "hhhh3" makes driHaraka reset its movement and idle animation on its next
            // Update.
            PlayerPrefs.SetInt("hhhh3", 0);

            a = 0;

            // The next show increments con and then tests con-1, which equals con now, so this
            // preloads exactly the kind that show will use. For example, with "hhhh1" at 1 and con
            // at 1, a rewarded video is loaded and then shown second.
            if (PlayerPrefs.GetInt("hhhh1", 0) == con)
            {
                this.RequestRewardBasedVideo();
            }
            else
            {
                this.RequestInterstitial();
            }


        }
    }

    /// <summary>
    /// Asks for an ad without a respawn. It is served on the next Update unless a cooldown is
    /// running, in which case it is dropped.
    /// </summary>
    public void nn()
    {
        n = 1;
    }




    /// <summary>
    /// Every load in this class uses this request, with test devices including the simulator, a
    /// keyword, targeting values and an extra.
    /// </summary>
    public AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("0123456789ABCDEF01234YJKJKUJ")
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }

    /// <summary>
    /// Replaces any existing banner with a new smart banner at the bottom of the screen, attaches
    /// its logging handlers and starts loading it.
    /// </summary>
    public void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";


        // Clean up banner ad before creating a new one.
        if (this.bannerView != null)
        {
            this.bannerView.Destroy();
        }

        // Create a smart banner at the bottom of the screen.
        this.bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        // Register for ad events.
        this.bannerView.OnAdLoaded += this.HandleAdLoaded;
        this.bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        this.bannerView.OnAdOpening += this.HandleAdOpened;
        this.bannerView.OnAdClosed += this.HandleAdClosed;
        this.bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;
        // Load a banner ad.
        this.bannerView.LoadAd(this.CreateAdRequest());
    }

    /// <summary>
    /// Each load builds a new InterstitialAd object, so handlers are attached to every new one, and
    /// the previous object is destroyed first.
    /// </summary>
    public void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";


        // Clean up interstitial ad before creating a new one.
        if (this.interstitial != null)
        {
            this.interstitial.Destroy();
        }

        // Create an interstitial.
        this.interstitial = new InterstitialAd(adUnitId);

        // Register for ad events.
        this.interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        this.interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        this.interstitial.OnAdOpening += this.HandleInterstitialOpened;
        this.interstitial.OnAdClosed += this.HandleInterstitialClosed;
        this.interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

        // Load an interstitial ad.
        this.interstitial.LoadAd(this.CreateAdRequest());
    }

    /// <summary>
    /// Reloads the shared rewarded-video instance. No handlers are attached here because Start
    /// attached them once to that same instance.
    /// </summary>
    public void RequestRewardBasedVideo()
    {
        string adUnitId = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";


        // Load the rewarded video ad.
        this.rewardBasedVideo.LoadAd(this.CreateAdRequest(), adUnitId);

    }

    /// <summary>
    /// Displays the interstitial if one is loaded; otherwise logs a message.
    /// </summary>
    public void ShowInterstitial()
    {
        if (this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
        }
        else
        {
            // Update still starts the 40 s cooldown after this, so that cycle passes without an
            // ad.
            print("Interstitial is not ready yet");
        }
    }

    /// <summary>
    /// Displays the rewarded video ad if one is loaded; otherwise logs a message.
    /// </summary>
    public void ShowRewardBasedVideo()
    {

        if (this.rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();
        }
        else
        {
            print("Reward based video ad is not ready yet");
        }
    }

    #region Banner callback handlers

    /// <summary>
    /// These banner handlers, like the interstitial and rewarded-video handlers below, only log.
    /// None of them changes game state.
    /// </summary>
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");

    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }

    #endregion

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
    }

    /// <summary>
    /// The reward type and amount are only logged. Nothing in this class grants them.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }
    #endregion



}
