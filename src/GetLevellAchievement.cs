/// <summary>
/// Completes when a reported level reaches 20, storing that level. A lower level is stored unless
/// the counter already reached the target, which completes instead.
/// </summary>
public class GetLevellAchievement : Achievement
{
	const int ACHIEVTARGERT = 20;
	public override void Init()
	{
		achiveParams = new SaveLoadAchievmentStruct(false, 0, ACHIEVTARGERT);
	}

	public override void GetLevelEvent(int level)
	{
		if (level >= achiveParams.achiveTarget)
        {
			achiveParams.achiveCounter = level;
			AchievComplite();
			return;
		}

		// A level below the target is only stored here.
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
