namespace SchoolMode
{
	/// <summary>
	/// The school level: the same as the public-bus level, under its own instance.
	/// </summary>
	public class LevelController : global::LevelController
	{
		public static new LevelController staticInstance;

		void Awake()
		{
			staticInstance = this;
		}

		public void YesdoubleRewardSchool()
		{
			YesdoubleReward();
		}
	}
}
