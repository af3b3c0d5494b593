using System.Xml.Serialization;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represent the definition del an Ox Web Service, iin the case of beying in the assembly or not
    /// used for web method call.
    /// </summary>
    /// <mprivate>
    [XmlRoot("WSDefinition")]
    public interface IOxWSDefinition : _IOxWSDefintion
    {
        /// <summary>
        /// Retours the methods provided by the WS.
        /// </summary>
        IOxWSMethodDefinition[] WMethods { get; }
    }
}
