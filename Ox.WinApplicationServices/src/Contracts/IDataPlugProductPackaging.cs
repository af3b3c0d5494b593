/*
 * Extends the packaging and per-price packaging contracts and also implements IITCMethodList over
 * IProductPackagingItemV2Entity items. It adds packaging, product and user ids, a DisableDiscount
 * flag, an optional default packaging price and an AppID.
 */
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugProductPackaging.
    /// </summary>
    public interface IDataPlugProductPackaging: IProductPackagingV2Entity, IProductPackagingPerPriceEntity,IITCMethodList<IProductPackagingItemV2Entity>
    {
        int Id { get; set; }

        int ProductId { get; set; }

        int UserId { get; set; }


        bool DisableDiscount { get; set; }

        double? DefaultPackagingPrice { get; set; }

        string AppID { get; set; }
    }
}
