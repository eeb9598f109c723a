public abstract class Achievement
{
	public SaveLoadAchievmentStruct achiveParams;

	// Sets achiveParams.
	public abstract void Init();

	public virtual void GetLevelEvent(int level)
	{
	}

	protected void AchievComplite()
	{
		achiveParams.achiveDone = true;
	}
}
