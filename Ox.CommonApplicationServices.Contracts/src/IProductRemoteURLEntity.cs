/*
 * Carries a Url and names its XML root element ProductRemoteURL; the entity is also disposable.
 */
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("ProductRemoteURL")]

    public interface IProductRemoteURLEntity : IValnetiaEntity, System.IDisposable
    {
        string Url { get; set; }

    }
}
