/*
 * Builds the objects and inspector wiring for three screens: a level, the short-task screen and
 * the store page. Small helpers create named objects, parented children, buttons with a collider,
 * and banner entries. Level reads the saved "mode" to choose which level controller and fuel
 * control to add, and wires the ad manager's events to the reward component and to its own
 * GiveRewards. GameTest.StartLevel saves the mode, calls Level, then runs one frame before reading
 * the ad manager's instance.
 */
using System.Linq;
using EVP;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The objects and inspector wiring that the scene files would hold, laid out as the engine would
/// load them. The example and the tests both start from here.
/// </summary>
public static class Scenes
{
	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform);
		return go;
	}

	/// <summary>
	/// Each call makes a separate object named after the argument; callers reach that object
	/// through the component's gameObject.
	/// </summary>
	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// Returns the object rather than the button, so callers can add further components to it.
	/// </summary>
	static GameObject Button(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<UIButton>();
		go.AddComponent<BoxCollider>();
		return go;
	}

	/// <summary>
	/// The Android ID and the debug text's object name both come from the ad name, e.g. "TopBanner"
	/// gives "TopBanner-id" and "TopBannerText".
	/// </summary>
	static Ads_Manager.BannerAds Banner(string name, AdPosition position, Ads_Manager.theAdSizes size)
	{
		return new Ads_Manager.BannerAds { adName = name, adIDAndroid = name + "-id", position = position, bannerSize = size, debugText = Add<Text>(name + "Text") };
	}

	/// <summary>
	/// A level of the saved "mode", with the ad manager as it comes over from the menu and the bus.
	/// </summary>
	public static void Level()
	{
		myRewards rewards = Add<myRewards>("myRewards");
		rewards.rewardText = rewards.gameObject.AddComponent<Text>();

		Ads_Manager ads = Add<Ads_Manager>("Ads_Manager");
		ads.androidAppID = "app-id-android";
		ads.allBannerAds = new[] {
			Banner("TopBanner", AdPosition.Top, Ads_Manager.theAdSizes.SmartBanner),
			Banner("BottomBanner", AdPosition.Bottom, Ads_Manager.theAdSizes.MediumRectangle) };
		ads.allInterstitialAds = new[] {
			new Ads_Manager.InterstitialAds { adName = "LevelEnd", adIDAndroid = "interstitial-1-id" },
			new Ads_Manager.InterstitialAds { adName = "Pause", adIDAndroid = "interstitial-2-id", migrateToUnityAds = true } };
		// Both rewarded entries use the same ID and differ only by name and by which reward method
		// their OnReward calls.
		Ads_Manager.RewardedAds rewarded = new Ads_Manager.RewardedAds { adName = "DoubleReward", adIDAndroid = "rewarded-id", OnReward = new UnityEvent() };
		rewarded.OnReward.AddListener(rewards.MyReward1);
		Ads_Manager.RewardedAds continued = new Ads_Manager.RewardedAds { adName = "Continue", adIDAndroid = "rewarded-id", OnReward = new UnityEvent() };
		continued.OnReward.AddListener(rewards.MyReward2);
		ads.allRewardedAds = new[] { rewarded, continued };
		// Eight entries, UnityReward1 to UnityReward8; each lambda keeps its own 0-based i, so
		// UnityReward3 calls GiveRewards(2).
		ads.allUnityRewardedAds = Enumerable.Range(0, 8).Select(i => {
			Ads_Manager.UnityRewardedAds ad = new Ads_Manager.UnityRewardedAds { adName = "UnityReward" + (i + 1), OnAdComplete = new UnityEvent() };
			ad.OnAdComplete.AddListener(() => ads.GiveRewards(i));
			return ad;
		}).ToArray();
		// Twelve buttons, Rewarded1 to Rewarded8 then Interstitial1 to Interstitial4, each storing
		// its own object name as methodName.
		foreach (string method in Enumerable.Range(1, 8).Select(i => "Rewarded" + i).Concat(Enumerable.Range(1, 4).Select(i => "Interstitial" + i)))
		{
			Button(method).AddComponent<LookForAdmobManager>().methodName = method;
		}

		SteeringWheel wheel = Add<SteeringWheel>("SteeringWheel");
		string mode = PlayerPrefs.GetString("mode");
		// Both the school and the public-bus controllers get the object name "LevelController";
		// any other mode, including an unset one, adds none and skips the wiring below.
		LevelController level = mode == "SchoolMode" ? Add<SchoolMode.LevelController>("LevelController")
			: mode == "FreeMode" ? Add<FreeModeScript>("FreeModeScript")
			: mode == "PublicBusMode" ? Add<LevelController>("LevelController") : null;
		if (level != null)
		{
			level.steeringScript = wheel;
			level.levelReward = 1000;
			level.rewardLabel = Add<UILabel>("RewardLabel");
			level.failPanel = new GameObject("FailPanel");
		}
		// Free mode gets no fuel control; only school and public-bus modes add one.
		LevelControl fuel = mode == "SchoolMode" ? Add<SchoolLevelControl>("SchoolLevelControl")
			: mode == "PublicBusMode" ? Add<LevelControl>("LevelControl") : null;
		if (fuel != null)
		{
			fuel.levelReward = 1000;
			fuel.fuelPanel = new GameObject("OutOfFuelPanel");
		}

		Button("Brake-Button").AddComponent<AudioSource>();
		new GameObject("BrakeLightLeft") { tag = "BrakeLightleft" }.AddComponent<Light>().intensity = 0;
		new GameObject("BrakeLightRight") { tag = "BrakeLightRight" }.AddComponent<Light>().intensity = 0;
		Add<soundClipManagement>("Sounds").myClips = new[] { new AudioClip { name = "horn" }, new AudioClip { name = "brake" } };
		Add<VehicleCameraController>("FollowCamera");

		// The body and a mirror make the bus 10.4 long; the exhaust's particles are not measured.
		GameObject bus = new GameObject("Bus");
		Child(bus, "Body").AddComponent<Renderer>().bounds = new Bounds(new Vector3(0, 1.5f, 0), new Vector3(2.5f, 3, 10));
		Child(bus, "Mirror").AddComponent<Renderer>().bounds = new Bounds(new Vector3(1.3f, 2, 5.2f), new Vector3(0.2f, 0.3f, 0.4f));
		GameObject exhaust = Child(bus, "Exhaust");
		// The exhaust's renderer spans z from -9 to -5, so measuring it would stretch the bus from
		// 10.4 to 14.4.
		exhaust.AddComponent<Renderer>().bounds = new Bounds(new Vector3(0, 0.3f, -7), new Vector3(1, 1, 4));
		exhaust.AddComponent<ParticleSystem>();
		bus.AddComponent<VehicleController>();
		bus.AddComponent<VehicleStandardInput>();
		bus.AddComponent<RCC_CameraConfig>();
	}

	/// <summary>
	/// The short-task screen: ten task rows in the scroll panel, each with six parts, the sixth its
	/// progress label.
	/// </summary>
	public static void Tasks()
	{
		shortTaskScript tasks = Add<shortTaskScript>("ShortTasks");
		tasks.coinValue = Add<UILabel>("CoinValue");
		tasks.coinValueFortask = Add<UILabel>("TaskCoinValue");
		tasks.claimButton = Button("ClaimButton");
		tasks.GoButton = Button("GoButton");
		tasks.GoButton.GetComponent<UIButton>().normalSprite = "go_button";
		tasks.Scroll = Add<UIPanel>("Scroll").gameObject;
		// Rows Task1 to Task10 go into taskList in order; their children are added as Background,
		// Icon, Title, Description, Coin, then Progress n, which makes the progress label the
		// sixth child.
		for (int n = 1; n <= 10; n++)
		{
			GameObject row = Child(tasks.Scroll, "Task" + n);
			row.AddComponent<UIButton>();
			foreach (string part in new[] { "Background", "Icon", "Title", "Description", "Coin" }) Child(row, part);
			Child(row, "Progress" + n).AddComponent<UILabel>();
			tasks.taskList.Add(row);
		}
	}

	/// <summary>
	/// The store page: the coin and experience labels, and the three bundles and three offers,
	/// each sprite under its button. An offer's sprite carries its own button look.
	/// </summary>
	public static void Store()
	{
		storePageExit store = Add<storePageExit>("StorePage");
		store.coinVal = Add<UILabel>("CoinValue");
		store.xpval = Add<UILabel>("XpValue");
		// The order of names fixes the assignments below: indices 0 to 2 are the bundles, 3 to 5
		// the offers.
		UISprite[] sprites = new[] { "1", "2", "3", "offer_1", "offer_2", "offer_3" }.Select(sprite => {
			UISprite s = Child(Button("Button_" + sprite), "Sprite_" + sprite).AddComponent<UISprite>();
			s.spriteName = sprite;
			// The offer's own button sits on the sprite object, not on the outer Button_ object,
			// and takes the sprite's name as its normal sprite.
			if (sprite.StartsWith("offer")) s.gameObject.AddComponent<UIButton>().normalSprite = sprite;
			return s;
		}).ToArray();
		store.combo1 = sprites[0];
		store.combo2 = sprites[1];
		store.combo3 = sprites[2];
		store.offer1 = sprites[3];
		store.offer2 = sprites[4];
		store.offer3 = sprites[5];
	}
}
