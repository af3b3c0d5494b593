namespace Ox.SageMuranoConnector.Scheduling
{
    /// <summary>
    /// Marks the scheduler clients of the connector's own scheduled tasks.
    /// </summary>
    public interface ISageTaskClient
    {
    }
}
