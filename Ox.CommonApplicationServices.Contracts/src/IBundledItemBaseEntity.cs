/*
 * Defines the common base of both bundled item versions, which carries only the product id and
 * uses the XML root BundledItem.
 */
using System.Xml.Serialization;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRootAttribute("BundledItem")]
    public interface IBundledItemBaseEntity : IEntity
    {
        #region Properties

        IProductIdEntity ProductId { get; set; }

        #endregion
    }
}
