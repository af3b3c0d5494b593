using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Error Entity
    /// </summary>
    [XmlRoot("Error")]
    public interface IErrorEntity : IEntity
    {
        /// <summary>
        /// Return the list of sourceID
        /// </summary>
        int[] SourceIDList { get; }

        /// <summary>
        /// Message Error
        /// </summary>
        string Message { get; set; }
    }
}
