using System.Xml.Serialization;

namespace Ox.Sys.OxServices.Contracts
{
	/// <summary>
	/// Represents the definition of an Ox Web service details on the ex.
	/// </summary>
    /// <mprivate>
    [XmlRoot("WSMethodDefinition")]
	public interface IOxWSMethodDefinition : _IOxWSDefintion 
	{
        /// <summary>
        /// Defines the identifier temporary, if the identifier is null, we can put in place this,
        /// set or developing customized and allows us to identify the method is public or not to
        /// Ex: "2", "C"
        /// </summary>
        string OxIdentifier { get; }

        /// <summary>
        /// Defines a unique and negotiated Defining the numeric identifier, the method call.
        /// the n ° unique id
        /// Id method used in our exchanges between machines.
        /// </summary>
        int Identifier { get; }
    }
}
