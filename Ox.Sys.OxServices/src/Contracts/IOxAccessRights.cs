/*
 * Account access rights under the XML root name WSAccessRights: an all-access flag plus the
 * service definitions the rights cover.
 */
using System.Xml.Serialization;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represent developer rights (normal,admin,providerdev,...).
    /// </summary>
    [XmlRoot("WSAccessRights")]
    public interface IOxAccessRights : System.IDisposable
    {
        bool AllAccess { get; }
        IOxWSDefinition[] WServices { get; }
    }
}
