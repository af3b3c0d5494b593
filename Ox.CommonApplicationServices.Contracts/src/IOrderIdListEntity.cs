namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Resulted list from an order search.
    /// </summary>
    public interface IOrderIdListEntity : Ox.Sys.OxServices.Entity.IEntity
    {
        /// <summary>
        /// Gets the list of order IDs.
        /// </summary>
        /// <value>The order id list.</value>
        IOrderIdEntity[] OrderIdList { get; }
    }
}
