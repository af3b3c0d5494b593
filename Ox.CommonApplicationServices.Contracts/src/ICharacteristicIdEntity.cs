/*
 * Identifies a characteristic by nullable option type and option value IDs, serialized under the
 * XML root CharacteristicId.
 */
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("CharacteristicId")]
    public interface ICharacteristicIdEntity : IEntity, System.IDisposable
    {

        int? OptionTypeID { get; set; }

        int? OptionValueID { get; set; }
    }
}
