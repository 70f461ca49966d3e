/*
 * Opens the task screen and the store through Scenes and runs a frame so their scripts start. Each
 * test then checks labels, sprites, colliders, scroll offsets and the requested scene, driven by
 * PlayerPrefs set beforehand. Task tests cover completion from saved distance totals, selection
 * highlight, the claim flow and back navigation. Store tests cover the cash and XP labels,
 * greyed-out purchases and the back target chosen from SHOP_From.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ScreenTests : GameTest
{
	/// <summary>
	/// Loads the task scene, runs one frame so its start-up code reads PlayerPrefs, then returns
	/// the script on ShortTasks.
	/// </summary>
	static shortTaskScript OpenTasks()
	{
		Scenes.Tasks();
		Frame();
		return Find<shortTaskScript>("ShortTasks");
	}

	/// <summary>
	/// Reads the label named "Progress" plus the task number, e.g. Progress2.
	/// </summary>
	static string Progress(int task) { return Find<UILabel>("Progress" + task).text; }

	[Fact]
	public void Tasks_DistanceTotalsCompleteTasks2And5()
	{
		// A total distance of 500 completes task 2, but 999 in free mode does not complete task 5.
		// Both labels show the raw totals, and completing a task adds no cash.
		PlayerPrefs.SetInt("TOTAL_dISTANCE", 500);
		PlayerPrefs.SetInt("TOTAL_dISTANCEinFreeMode", 999);
		OpenTasks();

		Assert.Equal(1, PlayerPrefs.GetInt("SHORTTASK_2"));
		Assert.Equal(0, PlayerPrefs.GetInt("SHORTTASK_5"));
		Assert.Equal(("500", "999"), (Progress(2), Progress(5)));
		Assert.Equal(0, Cash);
	}

	[Fact]
	public void Tasks_RestartShowsTheSavedTaskScrolledToAndLit()
	{
		// SelectedTask counts from zero, so 5 highlights Task6. Claim5 dims the claim button for
		// it, and this selection leaves the list scroll offset at 0.
		PlayerPrefs.SetInt("SelectedTask", 5);
		PlayerPrefs.SetInt("SHORTTASK_6", 1);
		PlayerPrefs.SetInt("Claim5", 1);
		shortTaskScript tasks = OpenTasks();

		Assert.Equal("selected_bg", Find<UIButton>("Task6").normalSprite);
		Assert.Equal("unselected_bg", Find<UIButton>("Task1").normalSprite);
		Assert.Equal("claim_button_dull", tasks.claimButton.GetComponent<UIButton>().normalSprite);
		Assert.Equal(0f, tasks.Scroll.GetComponent<UIPanel>().clipOffset.y);
	}

	[Fact]
	public void Tasks_ListIsScrolledForTheFirstFiveTasks()
	{
		PlayerPrefs.SetInt("SelectedTask", 2);
		// Selecting index 2 scrolls the list, giving a clip offset of -500.
		Assert.Equal(-500f, OpenTasks().Scroll.GetComponent<UIPanel>().clipOffset.y);
	}

	[Fact]
	public void Tasks_SelectingShowsClaimOrGoRewardAndHighlight()
	{
		PlayerPrefs.SetInt("TOTAL_dISTANCE", 600);
		// At 600 distance, task 2 is complete. Selecting it shows Claim instead of Go, a 500
		// reward, a 1.2 scale and the selected sprite. The other tasks stay at scale 1 with the
		// unselected sprite.
		shortTaskScript tasks = OpenTasks();
		tasks.Task_2();
		Frame();

		Assert.True(tasks.claimButton.activeSelf);
		Assert.False(tasks.GoButton.activeSelf);
		Assert.Equal(("500", "600"), (tasks.coinValueFortask.text, Progress(2)));
		Assert.Equal(("selected_bg", 1.2f), (Find<UIButton>("Task2").normalSprite, tasks.taskList[1].transform.localScale.x));
		Assert.Equal(("unselected_bg", 1f), (Find<UIButton>("Task1").normalSprite, tasks.taskList[0].transform.localScale.x));

		// Task 4 is incomplete, so Go shows instead of Claim, with a reward of 1000.
		tasks.Task_4();
		Assert.False(tasks.claimButton.activeSelf);
		Assert.True(tasks.GoButton.activeSelf);
		Assert.Equal("1000", tasks.coinValueFortask.text);
	}

	[Fact]
	public void Tasks_ClaimCreditsTheRewardOnceDimsTheButtonAndCountsTheCoinsUp()
	{
		PlayerPrefs.SetInt("SHORTTASK_1", 1);
		shortTaskScript tasks = OpenTasks();
		// Only selecting a completed task pays nothing; cash changes only after ClaimClick.
		for (int press = 0; press < 5; press++) tasks.Task_1();
		Assert.Equal(0, Cash);

		tasks.ClaimClick();
		tasks.Task_1();
		Assert.Equal(200, Cash);
		// 300 frames give the coin label time to count up to 200. Claim0 is stored for task 1, and
		// the button stays dimmed with its collider disabled.
		Frame(300);

		Assert.Equal(1, PlayerPrefs.GetInt("Claim0"));
		Assert.Equal("claim_button_dull", tasks.claimButton.GetComponent<UIButton>().normalSprite);
		Assert.False(tasks.claimButton.GetComponent<BoxCollider>().enabled);
		Assert.Equal("200", tasks.coinValue.text);
	}

	[Fact]
	public void Tasks_BackButtonsGoToTheModeScene()
	{
		shortTaskScript tasks = OpenTasks();
		tasks.GOwithBack();
		Assert.Equal("modeScene", SceneManager.requestedScene);
		// Cleared between calls so the second assertion checks back() by itself.
		SceneManager.requestedScene = null;
		tasks.back();
		Assert.Equal("modeScene", SceneManager.requestedScene);
	}

	static storePageExit OpenStore()
	{
		Scenes.Store();
		Frame();
		return Find<storePageExit>("StorePage");
	}

	/// <summary>
	/// Returns the sprite name, with "-off" added when the collider on the sprite or its parent is
	/// disabled.
	/// </summary>
	static string Look(UISprite sprite) { return sprite.spriteName + (sprite.GetComponentInParent<BoxCollider>().enabled ? "" : "-off"); }

	/// <summary>
	/// Same as Look, but uses the button's normal sprite.
	/// </summary>
	static string Offer(UISprite offer) { return offer.GetComponent<UIButton>().normalSprite + (offer.GetComponentInParent<BoxCollider>().enabled ? "" : "-off"); }

	[Fact]
	public void Store_ShowsCashEveryFrameAndExperience()
	{
		PlayerPrefs.SetInt("TotalCash", 2500);
		PlayerPrefs.SetInt("TotalXP", 40);
		storePageExit store = OpenStore();
		Assert.Equal(("2500", "40"), (store.coinVal.text, store.xpval.text));

		// The cash label is refreshed every frame, so a new TotalCash shows after one frame.
		PlayerPrefs.SetInt("TotalCash", 3000);
		Frame();
		Assert.Equal("3000", store.coinVal.text);
	}

	[Theory]
	[InlineData("combo1", "1dull-off 2 3 offer_1 offer_2 offer_3")]
	[InlineData("combo2", "1dull-off 2dull-off 3 offer_1 offer_2dull-off offer_3")]
	[InlineData("combo3", "1dull-off 2dull-off 3dull-off offer_1dull-off offer_2dull-off offer_3dull-off")]
	[InlineData("noAdd", "1 2 3 offer_1 offer_2dull-off offer_3")]
	[InlineData("doubleReward", "1 2 3 offer_1 offer_2 offer_3dull-off")]
	[InlineData("noAdd doubleReward", "1 2 3 offer_1dull-off offer_2dull-off offer_3dull-off")]
	public void Store_GreysOutWhatIsBought(string bought, string looks)
	{
		// Each space-separated key is saved as 1. The expected string lists combo 1 to 3, then
		// offer 1 to 3.
		foreach (string key in bought.Split(' ')) PlayerPrefs.SetInt(key, 1);
		storePageExit s = OpenStore();
		Assert.Equal(looks, string.Join(" ", Look(s.combo1), Look(s.combo2), Look(s.combo3), Offer(s.offer1), Offer(s.offer2), Offer(s.offer3)));
	}

	[Theory]
	[InlineData("HOME", "menuPage")]
	[InlineData("PublicBusGarage", "GaragePage")]
	[InlineData("SchoolBusGarage", "SchoolGaragePage")]
	[InlineData("Level", null)]
	public void Store_BackReturnsToWhereTheShopWasOpened(string from, string scene)
	{
		// SHOP_From picks the back target, and "Level" requests no scene change at all.
		PlayerPrefs.SetString("SHOP_From", from);
		OpenStore().back();
		Assert.Equal(scene, SceneManager.requestedScene);
	}
}
