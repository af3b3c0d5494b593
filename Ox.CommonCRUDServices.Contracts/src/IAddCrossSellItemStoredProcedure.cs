namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Parameters of the stored procedure to add a cross-sell item.
    /// </summary>
    public interface IAddCrossSellItemStoredProcedure
    {
    }
}
