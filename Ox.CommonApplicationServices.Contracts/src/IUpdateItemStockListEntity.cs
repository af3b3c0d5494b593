using Ox.Sys.OxServices.Entity.OxCollections.OxGeneric;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// List of the stock quantities to update.
    /// </summary>
    public interface IUpdateItemStockListEntity : IEntityList<IUpdateItemStockEntity>
    {
    }
}
