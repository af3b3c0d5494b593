using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// represents DiscountRuleProductFamilyCustomPrice
    /// </summary>
    [XmlRoot("DiscountRuleProductFamilyCustomPrice")]
    public partial interface IDiscountRuleProductFamilyCustomPriceEntity : IEntity
    {
        /// <summary>
        /// the FamilyName
        /// </summary>
        string FamilyName { get; set; }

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
