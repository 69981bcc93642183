namespace Selvovan.Standoff.Core
{
    /// <summary>
    /// Base of the game events published through EventPublisher.
    /// </summary>
    public abstract class BaseEvent
    {
    }
}
