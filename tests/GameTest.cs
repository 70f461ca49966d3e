using System;
using System.IO;
using ControlFreak2;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh run of the game: no objects, no saved values, no input, and the log
/// captured.
/// </summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		CF2Input.Reset();
		Advertisement.ready = true;
		GoogleMobileAds.Api.InterstitialAd.fill = true;
		SceneManager.requestedScene = null;
		Ads_Manager._instance = null;
		shortTaskScript.currentSelect = 0;
		indicator.handbrakelightControl = false;
		Console.SetOut(output);
	}

	protected string Log { get { return output.ToString(); } }

	protected static void Frame(int count = 1) { Engine.RunFrames(count); }

	protected static T Find<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }

	protected static int Cash { get { return PlayerPrefs.GetInt("TotalCash"); } }

	protected static Ads_Manager StartLevel(string mode = "")
	{
		PlayerPrefs.SetString("mode", mode);
		Scenes.Level();
		Frame();
		return Ads_Manager._instance;
	}
}
