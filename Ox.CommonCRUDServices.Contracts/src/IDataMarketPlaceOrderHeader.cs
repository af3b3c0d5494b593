/*
 * Links an order's MarketOrderID string to an optional OrderId, with optional marketplace,
 * merchant and site ids and a required SourceTypeID byte.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataMarketPlaceOrderHeader : IValnetiaData, IData
    {
        byte SourceTypeID { get; set; }
        int? MarketPlaceID { get; set; }
        int? MerchantID { get; set; }
        int? SiteID { get; set; }
        string MarketOrderID { get; set; }
        int? OrderId { get; set; }
    }
}
