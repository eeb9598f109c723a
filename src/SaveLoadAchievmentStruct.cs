public struct SaveLoadAchievmentStruct
{
	public bool achiveDone;
	public int achiveCounter;
	public int achiveTarget;

	public SaveLoadAchievmentStruct(bool achiveDone, int achiveCounter, int achiveTarget)
	{
		this.achiveDone = achiveDone;
		this.achiveCounter = achiveCounter;
		this.achiveTarget = achiveTarget;
	}
}
