/*
 * Calls Ads_Manager.GiveRewards with reward codes directly on the manager that StartLevel returns,
 * then checks saved values and scene objects. Which codes take effect depends on the mode string
 * saved before the level starts: PublicBusMode, SchoolMode, FreeMode or an unknown name.
 */
using UnityEngine;
using Xunit;

public class RewardTests : GameTest
{
	[Fact]
	public void WatchedAds_AreCountedAndTheThirdCompletesShortTask9()
	{
		Ads_Manager ads = StartLevel();
		// Code 0 counts watched ads under ADSHOW_Task; two calls leave SHORTTASK_9 at 0, and the
		// third sets it to 1.
		ads.GiveRewards(0);
		ads.GiveRewards(0);
		Assert.Equal(0, PlayerPrefs.GetInt("SHORTTASK_9"));

		ads.GiveRewards(0);
		Assert.Equal(3, PlayerPrefs.GetInt("ADSHOW_Task"));
		Assert.Equal(1, PlayerPrefs.GetInt("SHORTTASK_9"));
	}

	[Fact]
	public void CashRewards_Add500Each()
	{
		Ads_Manager ads = StartLevel();
		// Codes 1 and 5 each add 500, so two calls give 1000.
		ads.GiveRewards(1);
		ads.GiveRewards(5);
		Assert.Equal(1000, Cash);
	}

	[Fact]
	public void PublicBusMode_DoublesContinuesRefuelsAndPays()
	{
		Ads_Manager ads = StartLevel("PublicBusMode");
		ads.GiveRewards(2);
		ads.GiveRewards(3);
		ads.GiveRewards(4);
		Assert.Equal("2000", Find<UILabel>("RewardLabel").text);
		Assert.Null(GameObject.Find("FailPanel"));
		Assert.Null(GameObject.Find("OutOfFuelPanel"));
		Assert.Equal(100f, LevelControl.levelScript.fuel);

		// Code 6 alone pays 1000 here, and code 7 then adds 2000 for a total of 3000.
		ads.GiveRewards(6);
		Assert.Equal(1000, Cash);
		ads.GiveRewards(7);
		Assert.Equal(3000, Cash);
	}

	[Fact]
	public void SchoolMode_DoublesContinuesRefuelsAndPays()
	{
		Ads_Manager ads = StartLevel("SchoolMode");
		ads.GiveRewards(2);
		ads.GiveRewards(3);
		ads.GiveRewards(4);
		ads.GiveRewards(6);

		Assert.Equal("2000", Find<UILabel>("RewardLabel").text);
		Assert.Null(GameObject.Find("FailPanel"));
		Assert.Equal(100f, SchoolLevelControl.SchoollevelScript.fuel);
		Assert.Equal(1000, Cash);
	}

	[Fact]
	public void FreeMode_DoublesAndContinuesButHasNoFuelOrCashReward()
	{
		Ads_Manager ads = StartLevel("FreeMode");
		// FreeMode is not given code 4, and code 6 leaves cash at 0.
		ads.GiveRewards(2);
		ads.GiveRewards(3);
		ads.GiveRewards(6);

		Assert.Equal("2000", Find<UILabel>("RewardLabel").text);
		Assert.Null(GameObject.Find("FailPanel"));
		Assert.Equal(0, Cash);
	}

	[Fact]
	public void UnknownMode_GrantsNoModeReward()
	{
		Ads_Manager ads = StartLevel("Garage");
		// With a mode outside the three known ones, code 6 pays nothing.
		ads.GiveRewards(6);
		Assert.Equal(0, Cash);
	}
}
