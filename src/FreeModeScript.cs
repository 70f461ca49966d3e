/// <summary>
/// The free-mode level: the same as the public-bus level, under its own instance.
/// </summary>
public class FreeModeScript : LevelController
{
	public static FreeModeScript freemodeScript;

	void Awake()
	{
		freemodeScript = this;
	}

	public void DoubleReward()
	{
		_doubleReward = true;
		LabelShow();
	}
}
