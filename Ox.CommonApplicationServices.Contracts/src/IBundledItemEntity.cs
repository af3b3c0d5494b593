/*
 * Defines the disposable bundled item whose Quantity is an int, so fractional quantities need
 * IBundledItemV2Entity.
 */
using System.Xml.Serialization;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRootAttribute("BundledItem")]
    public interface IBundledItemEntity : IBundledItemBaseEntity, System.IDisposable
    {
        #region Properties

        int Quantity { get; set; }

        #endregion
    }
}
