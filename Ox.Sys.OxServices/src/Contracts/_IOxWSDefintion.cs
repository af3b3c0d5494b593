using System;
using System.Xml.Serialization;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represent the header definition of an Ox Web service details on the ex.
    /// </summary>
    /// <mprivate>
    [XmlRoot("WSHeaderDefintion")]
    public interface _IOxWSDefintion : IDisposable
    {
        /// <summary>
        /// Group id carried by the header, so a definition that was not loaded from an assembly can
        /// still be matched to a group.
        /// </summary>
        int OxGroupeId
        {
            get;
        }
        /// <summary>
        /// Defines the name of the Web service, or method
        /// defines the reference name of the method, an identifier more technical, which may be 
        /// virutal method free of the value. Is likely to be used for adresser, for example
        /// the method "ReferenceItem"
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// Kept as a string here, unlike _IOxWSInfo.Version, which is a System.Version. Any
        /// comparison between the two needs a parse step.
        /// </summary>
        string Version
        {
            get;
        }
    }
}
