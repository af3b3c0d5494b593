/*
 * Carries PriceIndex as a byte, limited to 0 to 255, which is narrower than the short used on
 * packaging entities.
 */
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("ProductPriceIndex")]
    
    public interface IProductPriceIndexEntity : IValnetiaEntity
    {
        byte PriceIndex { get; set; }  
    }
}
