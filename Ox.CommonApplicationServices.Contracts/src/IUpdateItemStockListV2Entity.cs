using Ox.Sys.OxServices.Entity.OxCollections.OxGeneric;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// List of the stock quantities to update (version 2).
    /// </summary>
    public interface IUpdateItemStockListV2Entity : IEntityList<IUpdateItemStockV2Entity>
    {
    }
}
