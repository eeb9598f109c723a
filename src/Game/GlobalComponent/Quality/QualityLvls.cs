namespace Game.GlobalComponent.Quality
{
    /// <summary>
    /// The quality levels, lowest first.
    /// </summary>
    public enum QualityLvls
    {
        VeryLow,
        Low,
        Mid,
        High,
        Ultra
    }
}
