namespace Game.GlobalComponent.Qwest
{
    /// <summary>
    /// A task of a quest.
    /// </summary>
    public class BaseTask
    {
    }
}
