namespace Ox.WinApplicationServices.Scheduling
{
    /// <summary>
    /// Marks the scheduler clients of the application's own scheduled tasks.
    /// </summary>
    public interface IDataPlugTaskClient
    {
    }
}
