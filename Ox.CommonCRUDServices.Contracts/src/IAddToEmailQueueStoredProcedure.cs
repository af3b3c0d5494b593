namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Parameters of the stored procedure to add a mail to the email queue.
    /// </summary>
    public interface IAddToEmailQueueStoredProcedure
    {
    }
}
