using UnityEngine;

/// <summary>
/// The public-bus level: its reward, shown on the reward label, the fail panel and the on-screen
/// wheel that steers the bus.
/// </summary>
public class LevelController : MonoBehaviour
{
	public static LevelController staticInstance;
	public SteeringWheel steeringScript;
	public UILabel rewardLabel;
	public GameObject failPanel;
	public int levelReward;
	public bool _doubleReward;

	void Awake()
	{
		staticInstance = this;
	}

	public void LabelShow()
	{
		rewardLabel.text = (_doubleReward ? levelReward * 2 : levelReward).ToString();
	}

	public void Continue()
	{
		failPanel.SetActive(false);
	}

	public void YesdoubleReward()
	{
		PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + levelReward);
	}
}
