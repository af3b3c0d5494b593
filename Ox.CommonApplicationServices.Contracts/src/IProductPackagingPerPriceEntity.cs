/*
 * Serves as the base for both packaging versions and carries PriceIndex as a short, so values
 * above 255 fit here but not in the byte of IProductPriceIndexEntity.
 */
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductPackagingPerPriceEntity : IValnetiaEntity, System.IDisposable
    {
        short PriceIndex { get; set; }
    }
}
