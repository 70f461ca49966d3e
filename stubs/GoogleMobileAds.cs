// Stand-in for Google Mobile Ads (GoogleMobileAds.Api), an ad service: no ad is fetched. A load
// fills at once, or fails while the host sets no fill; showing a loaded ad raises its events (a
// rewarded ad rewards first, then closes) and leaves it unloaded. MobileAdsClient is the platform
// client behind MobileAds.
using System;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	public class MobileAdsClient : IMobileAdsClient
	{
		public string appId;
		public float volume = 1f;
		public bool muted;
		public bool pauseOnBackground;

		public void Initialize(string appId) { this.appId = appId; Debug.Log("Mobile Ads initialised : " + appId); }
		public void SetApplicationVolume(float volume) { this.volume = volume; Debug.Log("Mobile Ads volume : " + volume); }
		public void SetApplicationMuted(bool muted) { this.muted = muted; Debug.Log("Mobile Ads muted : " + muted); }
		public void SetiOSAppPauseOnBackground(bool pause) { pauseOnBackground = pause; Debug.Log("Mobile Ads pause on background : " + pause); }
	}
}

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static readonly IMobileAdsClient client = new MobileAdsClient();

		public static void Initialize(string appId) { client.Initialize(appId); }
		public static void SetiOSAppPauseOnBackground(bool pause) { client.SetiOSAppPauseOnBackground(pause); }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize("Banner");
		public static readonly AdSize IABBanner = new AdSize("IABBanner");
		public static readonly AdSize MediumRectangle = new AdSize("MediumRectangle");
		public static readonly AdSize Leaderboard = new AdSize("Leaderboard");
		public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

		readonly string name;
		AdSize(string name) { this.name = name; }
		public AdSize(int width, int height) : this(width + "x" + height) { }
		public override string ToString() { return name; }
	}

	public enum AdPosition { Top, Bottom }

	public class BannerView
	{
		public readonly AdSize size;
		public readonly AdPosition position;
		public bool shown;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.size = size;
			this.position = position;
		}

		public void LoadAd(AdRequest request) { shown = true; }
		public void Destroy() { shown = false; }
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class InterstitialAd
	{
		public static bool fill = true;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdClosed;
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			loaded = fill;
			if (loaded && OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
			if (!loaded && OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No fill" });
		}

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Debug.Log("Interstitial shown : " + adUnitId);
			if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
		}

		public void Destroy() { loaded = false; }
	}

	public class Reward : EventArgs { }

	public class RewardBasedVideoAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;
		bool loaded;

		public void LoadAd(AdRequest request, string adUnitId) { loaded = true; }

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Debug.Log("Rewarded ad shown");
			if (OnAdRewarded != null) OnAdRewarded(this, new Reward());
			if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
		}
	}
}
