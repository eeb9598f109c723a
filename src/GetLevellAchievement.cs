public class GetLevellAchievement : Achievement
{
	const int ACHIEVTARGERT = 20;
	public override void Init()
	{
		achiveParams = new SaveLoadAchievmentStruct(false, 0, ACHIEVTARGERT);
	}

	public override void GetLevelEvent(int level)
	{
		if (level == achiveParams.achiveTarget)
        {
			achiveParams.achiveCounter = level;
			AchievComplite();
			return;
		}

		// A level past the target is only stored here; completion waits for the next event.
		if (achiveParams.achiveCounter < achiveParams.achiveTarget)
		{
			achiveParams.achiveCounter = level;
		}
		else
		{
			AchievComplite();
		}
	}
}
