/*
 * Runs one persistent manager for AdMob banners, interstitials and a shared rewarded video, with
 * Unity Ads as a fallback. Start initializes the SDK, then loads interstitials one after another
 * in a coroutine and requests the rewarded video. SDK callbacks only set flags. Update reads those
 * flags to re-request a closed interstitial, reload the rewarded video, or invoke the OnReward
 * event of the entry last shown. The show methods record the last shown index so Update knows
 * which entry to act on. GiveRewards applies a reward by index to PlayerPrefs or to the active
 * mode's controller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using System;
using EVP;
using UnityEngine.Events;
using UnityEngine.Advertisements;

public class Ads_Manager : MonoBehaviour
{
	/// <summary>
	/// Set once in Awake; the object is kept across scene loads by DontDestroyOnLoad.
	/// </summary>
	[HideInInspector]
	public static Ads_Manager _instance;


	[Tooltip("Assign App IDs here!")]
	public string androidAppID;
	[Tooltip("Assign App IDs here!")]
	public string iosAppID;

	/// <summary>
	/// One banner slot; theBannerView and bannerRequested are runtime state set by RequestBanner
	/// and cleared by DestroyBanner.
	/// </summary>
	[System.Serializable]
	public class BannerAds
	{
		[Tooltip("If you want to name the ad.")]
		public string adName;
		[Tooltip("The android ad Id for banner ad.")]
		public string adIDAndroid;
		[Tooltip("The IOs ad Id for banner ad.")]
		public string adIDIos;
		[Tooltip("Position of the ad.")]
		public AdPosition position;
		/// <summary>
		/// RequestBanner builds LargeBanner as a custom 320 x 100 AdSize and maps FullBanner to
		/// AdSize.IABBanner.
		/// </summary>
		[Tooltip("Banner - 320 x 50\n" +
			"Large Banner - 320 x 100\n" +
			"Medium Rectangle - 300 x 250\n" +
			"Full Size Banner - 468 x 60, used in tablets\n" +
			"Smart Banner , according to screen width")]
		public theAdSizes bannerSize;
		public BannerView theBannerView;
		[Tooltip("Is the banner requested?")]
		public bool bannerRequested;
		/// <summary>
		/// RequestBanner writes its status line here, so each banner entry needs a Text assigned.
		/// </summary>
		public Text debugText;
	}
	public enum theAdSizes
	{
		Banner,
		LargeBanner,
		MediumRectangle,
		FullBanner,
		SmartBanner,
	}

	/// <summary>
	/// theInterstitial is replaced by a new object on every RequestInterstitial call for this
	/// entry.
	/// </summary>
	[System.Serializable]
	public class InterstitialAds
	{

		[Tooltip("If you want to name the ad.")]
		public string adName;
		[Tooltip("The android ad Id for banner ad.")]
		public string adIDAndroid;
		[Tooltip("The IOs ad Id for banner ad.")]
		public string adIDIos;
		public InterstitialAd theInterstitial;

		/// <summary>
		/// When true and the interstitial is not loaded, ShowInterstitialAd also plays a Unity Ads
		/// default ad at once, besides re-requesting.
		/// </summary>
		[Tooltip("Leave it as it is , if you don't need meditation")]
		public bool migrateToUnityAds;
	}

	/// <summary>
	/// Every entry holds the same RewardBasedVideoAd. Update invokes OnReward only for the entry at
	/// lastRewardedAdIndex.
	/// </summary>
	[System.Serializable]
	public class RewardedAds
	{

		[Tooltip("If you want to name the ad.")]
		public string adName;
		[Tooltip("The android ad Id for banner ad.")]
		public string adIDAndroid;
		[Tooltip("The IOs ad Id for banner ad.")]
		public string adIDIos;
		public RewardBasedVideoAd theRewardedAd;
		[Tooltip("Assign your own method here!")]
		public UnityEvent OnReward;
		public Text debugText;
		/// <summary>
		/// Index into allUnityRewardedAds played when the AdMob video is not loaded; -1 only
		/// re-requests.
		/// </summary>
		[Tooltip("Leave it at -1 , if you don't need meditation , else enter the index of the ad you want to show")]
		public int migrateToUnityAdIndex = -1;
	}

	/// <summary>
	/// Each Unity rewarded entry plays the same "rewardedVideo" placement; entries differ only in
	/// the OnAdComplete event they carry.
	/// </summary>
	[System.Serializable]
	public class UnityRewardedAds
	{
		[Tooltip("If you want to name the ad.")]
		public string adName;
		public UnityEvent OnAdComplete;


		/// <summary>
		/// Passed as the ShowOptions result callback. Only Finished invokes OnAdComplete; skipped
		/// and failed shows just log.
		/// </summary>
		public void HandleResultsRewarded(ShowResult result)
		{
			switch (result)
			{
				case ShowResult.Finished:
					Debug.Log("The ad was successfully finished , give reward!");
					OnAdComplete.Invoke();
					break;
				case ShowResult.Skipped:
					Debug.Log("The ad was skipped before reaching the end.");
					break;
				case ShowResult.Failed:
					Debug.LogError("The ad failed to be shown.");
					break;
			}
		}
	}



	[Header("Assign all banner ads in sequence here!")]
	public BannerAds[] allBannerAds;
	[Header("Assign all interstitials in sequence here!")]
	public InterstitialAds[] allInterstitialAds;
	[Header("Assign all rewarded ads here!")]
	public RewardedAds[] allRewardedAds;
	[Header("Assign all unity ads in sequence here!")]
	public UnityRewardedAds[] allUnityRewardedAds;
	/// <summary>
	/// These flags are set by the SDK handlers and cleared by Update, which does the follow-up
	/// work.
	/// </summary>
	bool wasInterstitialJustClosed;
	bool interstitialLoadFailed;
	bool rewardedAdCompleted;
	bool rewardedAdClosed;
	/// <summary>
	/// When the Unity default ad is not ready, ShowUnityNormalAd falls back to AdMob rewarded entry
	/// 0.
	/// </summary>
	public bool migrateUnityRewardedToAdmob;
	/// <summary>
	/// Stays -1 until an ad is shown; Update indexes the arrays with these.
	/// </summary>
	int lastInterstitialAdIndex = -1;
	int lastRewardedAdIndex = -1;
	void Awake()
	{
		// A later copy (its scene loaded again) destroys its own object and leaves the first one.
		if (_instance != null)
		{
			Destroy(gameObject);
			return;

		}
		_instance = this;
		DontDestroyOnLoad(_instance);
	}

	void Start()
	{

		string appId = androidAppID;
		// Initialize the Google Mobile Ads SDK.
		MobileAds.SetiOSAppPauseOnBackground(true);
		MobileAds.Initialize(appId);
		// Load requests start only after Initialize.
		StartCoroutine(LoadAllInterstitialAdsAtStart());

		// RewardBasedVideoAd.Instance is one shared object. Every entry holds it, only entry 0
		// subscribes the handlers, and RequestFirstRewarded always loads it through entry 0.
		for (int i = 0; i < allRewardedAds.Length; i++)
		{
			allRewardedAds[i].theRewardedAd = RewardBasedVideoAd.Instance;
		}
		// Subscribing through a second entry would add the handler again to the same object.
		allRewardedAds[0].theRewardedAd.OnAdClosed += HandleRewardBasedVideoClosed;
		allRewardedAds[0].theRewardedAd.OnAdRewarded += HandleGivingRewardOnAdCompletion;

		// Start needs at least one rewarded entry, since index 0 is read directly.
		RequestFirstRewarded();
	}

	/// <summary>
	/// Always loads entry 0's Android ID into the shared object, so whichever entry is shown plays
	/// what entry 0 loaded.
	/// </summary>
	void RequestFirstRewarded()
	{
		

		RewardedAds ad = allRewardedAds[0];
		string adId = ad.adIDAndroid;
		AdRequest request = new AdRequest.Builder().Build();
		ad.theRewardedAd.LoadAd(request, adId);
	}
	/// <summary>
	/// Only checks that the array is non-empty; an out-of-range index throws.
	/// </summary>
	public void RequestBanner(int index)
	{
		if (allBannerAds.Length > 0)
		{
			BannerAds ad = allBannerAds[index];

			// An existing view is destroyed before the new one is created and loaded.
			if (ad.theBannerView != null)
			{
				ad.theBannerView.Destroy();
			}
			string adId = ad.adIDAndroid;

			// Stays Banner if bannerSize matches none of the cases.
			AdSize adSize = AdSize.Banner;
			switch (ad.bannerSize)
			{
				case theAdSizes.Banner:
		
					adSize = AdSize.Banner;
					break;
				case theAdSizes.LargeBanner:
				
					adSize = new AdSize(320, 100);
					break;
				case theAdSizes.MediumRectangle:
					
					adSize = AdSize.MediumRectangle;
					break;
				case theAdSizes.FullBanner:
					
					adSize = AdSize.IABBanner;
					break;
				case theAdSizes.SmartBanner:
					
					adSize = AdSize.SmartBanner;
					break;
			}

			ad.theBannerView = new BannerView(adId, adSize, ad.position);


			// Create an empty ad request.
			AdRequest request = new AdRequest.Builder().Build();
			// Load the banner with the request.
			ad.theBannerView.LoadAd(request);
			// Lets DestroyBanner and OnApplicationQuit know there is a view to destroy.
			ad.bannerRequested = true;
			Debug.Log("Banner view shown : " + ad.adName);
			ad.debugText.text = "Banner view shown : " + ad.adName;
		}
		else
		{
			Debug.LogError("Please Add Some Banner Ads before Requesting!");
		}

	}
	/// <summary>
	/// The scan has no break, so with duplicate names the last matching entry is used.
	/// </summary>
	public void RequestBanner(string name)
	{
		int index = -1;
		for (int i = 0; i < allBannerAds.Length; i++)
		{
			if (allBannerAds[i].adName == name)
			{
				index = i;
			}
		}

		if (index == -1)
		{
			Debug.LogError("Can not find banner ad: " + name);
		}
		else
		{
			RequestBanner(index);
		}
	}
	/// <summary>
	/// Clears the flag but keeps the reference, so a later RequestBanner still calls Destroy on
	/// that view before replacing it.
	/// </summary>
	public void DestroyBanner(int i)
	{
		BannerAds ad = allBannerAds[i];
		if (ad.bannerRequested)
		{
			ad.bannerRequested = false;
			ad.theBannerView.Destroy();
			Debug.Log("Destroying Banner : " + ad.adName);
		}
		else
		{
			Debug.Log("Can't destroy Banner : " + ad.adName + ", as it was not requested!");
		}

	}

	/// <summary>
	/// A "noAdd" value of 0 (also what GetInt returns for a missing key) allows ads; any other
	/// value suppresses them. Example: entry 1 not loaded, migrateToUnityAds false, so this call
	/// only requests it; a later call shows it once loaded.
	/// </summary>
	public void ShowInterstitialAd(int index)
	{
		if (PlayerPrefs.GetInt("noAdd") == 0)
		{
			InterstitialAds ad = allInterstitialAds[index];
			// One that the start coroutine has not requested yet is requested now.
			if (ad.theInterstitial != null && ad.theInterstitial.IsLoaded())
			{
				// Recorded before Show so that, when the close flag is set, Update re-requests
				// this entry.
				lastInterstitialAdIndex = index;
				Debug.Log(ad.adName + " was loaded! Showing it now!");
				ad.theInterstitial.Show();
			}
			else
			{
				if (!ad.migrateToUnityAds)
				{
					Debug.Log(ad.adName + " was not loaded! Requesting it now!");
					RequestInterstitial(index);
				}
				else
				{
					Debug.Log(ad.adName + " was not loaded! Showing unity normal!");
					// Requested before the Unity ad plays, so the AdMob ad can be ready next time.
					RequestInterstitial(index);
					ShowUnityNormalAd();

				}

			}
		}

	}

	/// <summary>
	/// The new object gets the shared handlers. The close flag does not say which entry closed,
	/// which is why Update relies on lastInterstitialAdIndex.
	/// </summary>
	public void RequestInterstitial(int index)
	{
		InterstitialAds ad = allInterstitialAds[index];

		string adId = ad.adIDAndroid;
		if (ad.theInterstitial != null)
		{
			ad.theInterstitial.Destroy();
		}
		ad.theInterstitial = new InterstitialAd(adId);
		ad.theInterstitial.OnAdLoaded += HandleOnAdLoadedInterstitial;
		ad.theInterstitial.OnAdFailedToLoad += HandleOnAdFailedToLoadInterstitial;
		ad.theInterstitial.OnAdClosed += HandleOnAdClosed;

		// Create an empty ad request.


		AdRequest request = new AdRequest.Builder().Build();
		ad.theInterstitial.LoadAd(request);
		Debug.Log("Requested Interstitial : " + ad.adName);
	
	}

	public void HandleOnAdLoadedInterstitial(object sender, EventArgs args)
	{
		Debug.Log("Interstitial Ad Loaded Successfuly!");

	}

	public void HandleOnAdFailedToLoadInterstitial(object sender, AdFailedToLoadEventArgs args)
	{
		// Shared by all entries, so a failure of any interstitial ends the coroutine's current
		// wait.
		interstitialLoadFailed = true;
	}




	public void HandleOnAdClosed(object sender, EventArgs args)
	{
		wasInterstitialJustClosed = true;
	}

	#region MyInterstitials
	/// <summary>
	/// Parameterless wrappers for fixed indices 0 to 3; each throws if the array has fewer entries.
	/// </summary>
	public void Interstitial_One()
	{
		ShowInterstitialAd(0);
	}
	public void Interstitial_Two()
	{
		ShowInterstitialAd(1);
	}
	public void Interstitial_Three()
	{
		ShowInterstitialAd(2);
	}
	public void Interstitial_Four()
	{
		ShowInterstitialAd(3);
	}
	public void ShowInterstitialAd(string name)
	{
		int index = -1;
		for (int i = 0; i < allInterstitialAds.Length; i++)
		{
			if (allInterstitialAds[i].adName == name)
			{
				index = i;
			}
		}

		if (index == -1)
		{
			Debug.LogError("Can not find interstitial ad: " + name);
		}
		else
		{
			ShowInterstitialAd(index);
		}
	}
	#endregion

	IEnumerator LoadAllInterstitialAdsAtStart()
	{
		Debug.Log("Starting Loading of interstitals at Start!");
		for (int i = 0; i < allInterstitialAds.Length; i++)
		{
			// Reset per entry so an earlier failure does not skip this entry's wait.
			interstitialLoadFailed = false;
			RequestInterstitial(i);
			// Each ad is awaited frame by frame, until it loads or fails, before the next one is
			// requested.
			while (!allInterstitialAds[i].theInterstitial.IsLoaded() && !interstitialLoadFailed)
			{

				// An ad that neither loads nor fails keeps the coroutine on that entry.
				yield return null;

			}
		}

		Debug.Log("Completing Loading of interstitals at Start!");
	}

	
	/// <summary>
	/// Because every entry shares one object, IsLoaded gives the same answer for all of them.
	/// Exceptions, such as a bad index, are logged and swallowed.
	/// </summary>
	public void ShowRewardedAd(int index)
	{
		try
		{
			RewardedAds ad = allRewardedAds[index];

			if (ad.theRewardedAd.IsLoaded())
			{
				lastRewardedAdIndex = index;
				Debug.Log("Showing Rewarded ad : " + ad.adName + " as it was loaded!");
				ad.theRewardedAd.Show();
			}
			else
			{

				// -1 means reload only; otherwise the Unity rewarded entry plays now while AdMob
				// reloads.
				if (ad.migrateToUnityAdIndex == -1)
				{
					Debug.Log("Requesting Rewarded ad : " + ad.adName + " again, as it was not loaded!");
					RequestFirstRewarded();


				}
				else
				{
					Debug.Log("Showing unity ad for : " + ad.adName + ", as it was not loaded!");
					ShowUnityRewardedAd(ad.migrateToUnityAdIndex);
					RequestFirstRewarded();


				}




			}
		}
		catch (Exception e)
		{
			Debug.LogError("Can not show rewarded ad " + index + " : " + e.Message);
		}
	}

	public void HandleGivingRewardOnAdCompletion(object sender, Reward args)
	{
		rewardedAdCompleted = true;



	}

	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		rewardedAdClosed = true;
	}

	/// <summary>
	/// The index only chooses which OnAdComplete runs; the placement is fixed.
	/// </summary>
	public void ShowUnityRewardedAd(int index)
	{
		UnityRewardedAds ad = allUnityRewardedAds[index];
		if (Advertisement.IsReady("rewardedVideo"))
		{
			ShowOptions options = new ShowOptions { resultCallback = ad.HandleResultsRewarded };
			Advertisement.Show("rewardedVideo", options);
		}
		else
		{
			Debug.Log("Advertisement not ready");
		}
	}
	/// <summary>
	/// Plays the default Unity placement. If it is not ready and the flag is set, AdMob entry 0 is
	/// tried, which can in turn fall back to its own Unity index.
	/// </summary>
	public void ShowUnityNormalAd()
	{
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			Debug.Log("Advertisement not ready");
			if (migrateUnityRewardedToAdmob)
			{
				ShowRewardedAd(0);
			}
		}
	}
	#region MyRewarded
	/// <summary>
	/// Wrappers playing Unity rewarded entries 0 to 7.
	/// </summary>
	public void Reward_One()
	{
		ShowUnityRewardedAd(0);
	}
	public void Reward_Two()
	{
		ShowUnityRewardedAd(1);
	}
	public void Reward_Three()
	{
		ShowUnityRewardedAd(2);
	}
	public void Reward_Four()
	{
		ShowUnityRewardedAd(3);
	}
	public void Reward_Five()
	{
		ShowUnityRewardedAd(4);
	}
	public void Reward_Six()
	{
		ShowUnityRewardedAd(5);
	}
	public void Reward_Seven()
	{
		ShowUnityRewardedAd(6);
	}
	public void Reward_Eight()
	{
		ShowUnityRewardedAd(7);
	}

	#endregion
	/// <summary>
	/// In-memory count that starts at 0 each run. Every GiveRewards call writes it to
	/// "ADSHOW_Task", overwriting the saved value.
	/// </summary>
	int adCount;
    /// <summary>
    /// Indices 0 to 7 each grant something; other values only bump the counter. Example: the third
    /// call in a session writes 3, so index 0 sets "SHORTTASK_9"; the fourth call writes 4 and does
    /// not set it again.
    /// </summary>
    public void GiveRewards(int rewardIndex)
	{
        // Any exception is logged, and the counter has already been saved by then.
        try { 
        adCount++;
        PlayerPrefs.SetInt("ADSHOW_Task", adCount);
		if (rewardIndex == 0)
		{
			#region GiveV2
			if (PlayerPrefs.GetInt("ADSHOW_Task") == 3)
			{
				PlayerPrefs.SetInt("SHORTTASK_9", 1);
			}
			#endregion
		}
		else if (rewardIndex == 1)
		{
			#region Give
			// Example: TotalCash 1200 becomes 1700. Index 5 grants the same amount.
			PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash") + 500);
			#endregion
		}
		else if (rewardIndex == 2)
		{
				#region Give
				// A "mode" string matching none of the branches grants nothing.
				if (PlayerPrefs.GetString("mode") == "SchoolMode")
				{
					SchoolMode.LevelController.staticInstance._doubleReward = true;
					SchoolMode.LevelController.staticInstance.LabelShow();

				}
				else if (PlayerPrefs.GetString("mode") == "PublicBusMode")
				{
					LevelController.staticInstance._doubleReward = true;
					LevelController.staticInstance.LabelShow();
				}
				else if (PlayerPrefs.GetString("mode") == "FreeMode")
				{
					FreeModeScript.freemodeScript.DoubleReward();
					
				}
                    #endregion
                }
                else if (rewardIndex == 3)
		{
				#region Give
				if (PlayerPrefs.GetString("mode") == "SchoolMode")
				{
					SchoolMode.LevelController.staticInstance.Continue();

			}
				else if (PlayerPrefs.GetString("mode") == "PublicBusMode")
				{
					LevelController.staticInstance.Continue();
			}
				else if (PlayerPrefs.GetString("mode") == "FreeMode")
				{
					FreeModeScript.freemodeScript.Continue();
			}
				#endregion
		}
		else if (rewardIndex == 4)
		{
				#region Give
				// Only PublicBusMode and SchoolMode are handled here.
				if (PlayerPrefs.GetString("mode") == "PublicBusMode")
				{
				LevelControl.levelScript.YesFuel();
			}
				else if (PlayerPrefs.GetString("mode") == "SchoolMode")
				{
				SchoolLevelControl.SchoollevelScript.YesFuel();
			}

				#endregion
		}
		else if (rewardIndex == 5)
		{
			PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 500);

		}
		else if (rewardIndex == 6)
		{
				#region Give
				if (PlayerPrefs.GetString("mode") == "PublicBusMode")
				{
					LevelController.staticInstance.YesdoubleReward();

			}
				else if (PlayerPrefs.GetString("mode") == "SchoolMode")
				{
				#region Cash_Mode
				print("yyyyy***************");
				SchoolMode.LevelController.staticInstance.YesdoubleRewardSchool();
				#endregion
			}


				#endregion
		}
		else if (rewardIndex == 7)
		{
			// Called whatever the mode is.
			LevelControl.levelScript.doubleClaim();
		}

    }
    catch (Exception e) { Debug.LogError("Can not give reward " + rewardIndex + " : " + e.Message); }
    }

	/// <summary>
	/// Acts on the flags the SDK handlers set, then clears them.
	/// </summary>
	private void Update()
	{
		if (wasInterstitialJustClosed)
		{
			wasInterstitialJustClosed = false;
			InterstitialAds ad = allInterstitialAds[lastInterstitialAdIndex];
			Debug.Log("Ad was closed : " + ad.adName + ", re - requesting it!");
			RequestInterstitial(lastInterstitialAdIndex);

		}
		// A close without a reward only reloads. If the reward flag is also set, this branch is
		// skipped and the one below handles both flags.
		if (rewardedAdClosed && !rewardedAdCompleted)
		{
			rewardedAdClosed = false;

			Debug.Log("Since Rewarded Ad: " + allRewardedAds[lastRewardedAdIndex].adName + " was closed , we need to reload it!");
			RequestFirstRewarded();


		}
		if (rewardedAdCompleted)
		{
			rewardedAdCompleted = false;
			rewardedAdClosed = false;
			Debug.Log("Giving Reward for : " + allRewardedAds[lastRewardedAdIndex].adName);
			// Example: after ShowRewardedAd(2) completes, entry 2's OnReward runs, even though
			// entry 0's ID was loaded.
			allRewardedAds[lastRewardedAdIndex].OnReward.Invoke();
			RequestFirstRewarded();

		}
	}

	  /// <summary>
	  /// Destroys only the banners whose bannerRequested flag is set.
	  /// </summary>
	  void OnApplicationQuit()
	{
		//To Prevent Leakings!
		for (int i = 0; i < allBannerAds.Length; i++)
		{
			if (allBannerAds[i].bannerRequested)
			{
				allBannerAds[i].theBannerView.Destroy();
			}
		}

		for (int i = 0; i < allInterstitialAds.Length; i++)
		{
			// Interstitials that are not requested or not loaded are left in place.
			if (allInterstitialAds[i].theInterstitial != null && allInterstitialAds[i].theInterstitial.IsLoaded())
			{
				allInterstitialAds[i].theInterstitial.Destroy();
			}
		}
	}

}
