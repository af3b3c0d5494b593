/*
 * Discount rule identity adding a name to the base entity; disposable and serialized under the XML
 * root DiscountRuleID.
 */
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts{
    /// <summary>
    /// Identifies a discount rule
    /// </summary>
    [XmlRoot("DiscountRuleID")]
    public  partial interface IDiscountRuleIdEntity : IValnetiaEntity, System.IDisposable
    {
        string Name { get; set; }
    }
}
