/*
 * Defines the disposable bundled item whose Quantity is a double; it shares the BundledItem XML
 * root with the int version.
 */
using System.Xml.Serialization;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRootAttribute("BundledItem")]
    public interface IBundledItemV2Entity : IBundledItemBaseEntity, System.IDisposable
    {
        #region Properties

        double Quantity { get; set; }

        #endregion
    }
}
