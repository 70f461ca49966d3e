using UnityEngine;

/// <summary>
/// The bus level's fuel: the tank, the out-of-fuel panel, and the claim of the level's reward.
/// </summary>
public class LevelControl : MonoBehaviour
{
	public static LevelControl levelScript;
	public float fuel;
	public float maxFuel = 100f;
	public GameObject fuelPanel;
	public int levelReward;

	void Awake()
	{
		levelScript = this;
	}

	public void YesFuel()
	{
		fuel = maxFuel;
		fuelPanel.SetActive(false);
	}

	public void doubleClaim()
	{
		PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + levelReward * 2);
	}
}
