using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// represents DiscountRuleCustomPrice
    /// </summary>
    [XmlRoot("DiscountRuleCustomPrice")]
    public partial interface IDiscountRuleCustomPriceEntity : IValnetiaEntity, System.IDisposable
    {
        /// <summary>
        /// the DiscountRuleEntity
        /// </summary>
        IDiscountRuleEntity DiscountRuleEntity { get; set; }

        /// <summary>
        /// the UserIdEntity
        /// </summary>
        IUserIdEntity UserIdEntity{ get; set; }

    }
}
