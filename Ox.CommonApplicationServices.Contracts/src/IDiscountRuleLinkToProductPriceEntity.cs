using Ox.Sys.OxServices.Entity;
using Ox.InternalConstants.Enum;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("DiscountRuleLinkToProductPrice")]
    public partial interface IDiscountRuleLinkToProductPriceEntity : IProductPriceIndexEntity, System.IDisposable
    {
        /// <summary>
        /// Return or set the DiscountRuleEntity
        /// </summary>
        IDiscountRuleEntity DiscountRuleEntity { get; set; }

    }
}
