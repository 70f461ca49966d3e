using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class AdsTests : GameTest
{
	[Fact]
	public void StartUp_InitialisesTheSdkAndLoadsEveryAd()
	{
		RewardBasedVideoAd.Instance.Show();
		Ads_Manager ads = StartLevel();

		Assert.Equal("app-id-android", ((MobileAdsClient)MobileAds.client).appId);
		Assert.True(ads.allInterstitialAds[0].theInterstitial.IsLoaded());
		Assert.True(ads.allInterstitialAds[1].theInterstitial.IsLoaded());
		Assert.Same(RewardBasedVideoAd.Instance, ads.allRewardedAds[0].theRewardedAd);
		Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
	}

	[Fact]
	public void StartUp_ALaterCopyOfTheManagerDestroysItself()
	{
		Ads_Manager ads = StartLevel();
		Scenes.Level();
		Frame();
		Assert.Same(ads, Assert.Single(UnityEngine.Object.FindObjectsOfType<Ads_Manager>()));

		ads.ShowRewardedAd(0);
		Frame();
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void Quit_ReleasesRequestedBannersAndLoadedInterstitials()
	{
		Ads_Manager ads = StartLevel();
		ads.RequestBanner(0);
		Application.Quit();

		Assert.False(ads.allBannerAds[0].theBannerView.shown);
		Assert.False(ads.allInterstitialAds[0].theInterstitial.IsLoaded());
		Assert.False(ads.allInterstitialAds[1].theInterstitial.IsLoaded());
	}

	[Fact]
	public void Banner_IsShownAtItsSizeAndPositionUntilDestroyed()
	{
		Ads_Manager ads = StartLevel();
		ads.RequestBanner("BottomBanner");
		ads.RequestBanner(0);

		BannerView bottom = ads.allBannerAds[1].theBannerView;
		Assert.Equal("Banner view shown : BottomBanner", ads.allBannerAds[1].debugText.text);
		Assert.Equal((AdSize.MediumRectangle, AdPosition.Bottom, true), (bottom.size, bottom.position, bottom.shown));
		Assert.Equal((AdSize.SmartBanner, AdPosition.Top), (ads.allBannerAds[0].theBannerView.size, ads.allBannerAds[0].theBannerView.position));

		ads.DestroyBanner(1);
		Assert.False(bottom.shown);
		Assert.Contains("Destroying Banner : BottomBanner", Log);
	}

	[Fact]
	public void Banner_RequestedAgainIsShownAgain()
	{
		Ads_Manager ads = StartLevel();
		ads.RequestBanner(1);
		BannerView first = ads.allBannerAds[1].theBannerView;
		ads.RequestBanner(1);
		Assert.False(first.shown);
		Assert.True(ads.allBannerAds[1].theBannerView.shown);

		ads.DestroyBanner(1);
		ads.RequestBanner(1);
		Assert.True(ads.allBannerAds[1].theBannerView.shown);
		Assert.True(ads.allBannerAds[1].bannerRequested);
	}

	[Fact]
	public void Banner_UnknownNameAndDestroyBeforeRequestAreLogged()
	{
		Ads_Manager ads = StartLevel();
		ads.RequestBanner("SideBanner");
		ads.DestroyBanner(0);

		Assert.Contains("ERROR Can not find banner ad: SideBanner", Log);
		Assert.Contains("Can't destroy Banner : TopBanner, as it was not requested!", Log);
		Assert.Null(ads.allBannerAds[0].theBannerView);
	}

	[Fact]
	public void Interstitial_LoadedIsShownAndLoadedAgainAfterClosing()
	{
		Ads_Manager ads = StartLevel();
		ads.Interstitial_One();

		Assert.Contains("Interstitial shown : interstitial-1-id", Log);
		Assert.False(ads.allInterstitialAds[0].theInterstitial.IsLoaded());
		Frame();
		Assert.Contains("Ad was closed : LevelEnd, re - requesting it!", Log);
		Assert.True(ads.allInterstitialAds[0].theInterstitial.IsLoaded());
	}

	[Fact]
	public void Interstitial_NotLoadedIsRequestedOrReplacedByUnityNormalAd()
	{
		Ads_Manager ads = StartLevel();
		ads.Interstitial_One();
		ads.Interstitial_One();
		Assert.Contains("LevelEnd was not loaded! Requesting it now!", Log);
		Assert.True(ads.allInterstitialAds[0].theInterstitial.IsLoaded());
		Assert.DoesNotContain("Unity ad shown", Log);

		ads.Interstitial_Two();
		ads.ShowInterstitialAd("Pause");
		Assert.Contains("Pause was not loaded! Showing unity normal!", Log);
		Assert.EndsWith("Unity ad shown\n", Log);
		Assert.True(ads.allInterstitialAds[1].theInterstitial.IsLoaded());
	}

	[Fact]
	public void Interstitial_NotYetRequestedOrFailedAtStartIsRequestedWhenShown()
	{
		InterstitialAd.fill = false;
		Scenes.Level();
		Ads_Manager._instance.Interstitial_One();
		Assert.Contains("LevelEnd was not loaded! Requesting it now!", Log);

		Frame();
		Assert.Contains("Requested Interstitial : Pause", Log);
		Assert.Contains("Completing Loading of interstitals at Start!", Log);
	}

	[Fact]
	public void Interstitial_NothingIsShownWithNoAddsBoughtOrAnUnknownName()
	{
		Ads_Manager ads = StartLevel();
		ads.ShowInterstitialAd("Menu");
		PlayerPrefs.SetInt("noAdd", 1);
		ads.Interstitial_One();

		Assert.Contains("ERROR Can not find interstitial ad: Menu", Log);
		Assert.DoesNotContain("Interstitial shown", Log);
		Assert.True(ads.allInterstitialAds[0].theInterstitial.IsLoaded());
	}

	[Fact]
	public void Rewarded_WatchedRewardsInTheNextFrameAndLoadsAgain()
	{
		Ads_Manager ads = StartLevel();
		Text reward = Find<Text>("myRewards");
		ads.ShowRewardedAd(0);

		Assert.False(RewardBasedVideoAd.Instance.IsLoaded());
		Assert.Equal("", reward.text);
		Frame();
		Assert.Equal("2X Reward!", reward.text);
		Assert.True(RewardBasedVideoAd.Instance.IsLoaded());

		reward.text = "";
		ads.HandleRewardBasedVideoClosed(null, EventArgs.Empty);
		Frame();
		Assert.Contains("Since Rewarded Ad: DoubleReward was closed , we need to reload it!", Log);
		Assert.Equal("", reward.text);

		ads.ShowRewardedAd(1);
		Frame();
		Assert.Equal("Continue Reward!", reward.text);
	}

	[Fact]
	public void Rewarded_NotLoadedIsRequestedAgainOrReplacedByUnityRewardedAd()
	{
		Ads_Manager ads = StartLevel();
		ads.ShowRewardedAd(0);
		ads.ShowRewardedAd(0);
		Assert.Contains("Requesting Rewarded ad : DoubleReward again, as it was not loaded!", Log);
		Assert.True(RewardBasedVideoAd.Instance.IsLoaded());

		ads.allRewardedAds[0].migrateToUnityAdIndex = 1;
		ads.ShowRewardedAd(0);
		ads.ShowRewardedAd(0);
		Assert.Contains("Showing unity ad for : DoubleReward, as it was not loaded!", Log);
		Assert.Equal(500, Cash);
	}

	[Fact]
	public void UnityRewarded_FinishedViewRunsThatEntrysReward()
	{
		Ads_Manager ads = StartLevel();
		ads.Reward_Two();

		Assert.Equal(500, Cash);
		Assert.Equal(1, PlayerPrefs.GetInt("ADSHOW_Task"));
	}

	[Fact]
	public void UnityRewarded_SkippedFailedOrNotReadyGiveNothing()
	{
		Ads_Manager ads = StartLevel();
		ads.allUnityRewardedAds[1].HandleResultsRewarded(ShowResult.Skipped);
		ads.allUnityRewardedAds[1].HandleResultsRewarded(ShowResult.Failed);
		Advertisement.ready = false;
		ads.Reward_Two();

		Assert.Equal(0, Cash);
		Assert.Contains("ERROR The ad failed to be shown.", Log);
		Assert.Contains("Advertisement not ready", Log);
	}

	[Fact]
	public void UnityNormal_NotReadyFallsBackToAdMobRewardedOnlyWhenMigrating()
	{
		Ads_Manager ads = StartLevel();
		Advertisement.ready = false;
		ads.ShowUnityNormalAd();
		Frame();
		Assert.Equal("", Find<Text>("myRewards").text);

		ads.migrateUnityRewardedToAdmob = true;
		ads.ShowUnityNormalAd();
		Frame();
		Assert.Equal("2X Reward!", Find<Text>("myRewards").text);
	}

	[Fact]
	public void AdButton_CallsTheManagersMethodOfItsName()
	{
		StartLevel();
		Find<LookForAdmobManager>("Rewarded2").CallMethod();
		Find<LookForAdmobManager>("Interstitial1").CallMethod();

		Assert.Equal(500, Cash);
		Assert.Contains("LevelEnd was loaded! Showing it now!", Log);
	}

	[Fact]
	public void SampleRewards_SetTheRewardText()
	{
		StartLevel();
		myRewards rewards = Find<myRewards>("myRewards");
		rewards.MyReward2();
		Assert.Equal("Continue Reward!", rewards.rewardText.text);
	}
}
