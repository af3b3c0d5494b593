namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Parameters of the stored procedure to add an up-sell item.
    /// </summary>
    public interface IAddUpSellItemStoredProcedure
    {
    }
}
