namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Parameters of the stored procedure to add a linked item.
    /// </summary>
    public interface IAddLinkedItemStoredProcedure
    {
    }
}
