/// <summary>
/// The school level's fuel: the same as the bus level's, under its own instance.
/// </summary>
public class SchoolLevelControl : LevelControl
{
	public static SchoolLevelControl SchoollevelScript;

	void Awake()
	{
		SchoollevelScript = this;
	}
}
