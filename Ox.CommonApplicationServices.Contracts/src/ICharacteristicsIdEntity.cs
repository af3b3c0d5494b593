/*
 * Characteristic IDs for one product, keyed by a non-nullable ProductID and serialized as
 * CharacteristicsId; the array can be set whole or built with Add, emptied with Clear and sized by
 * Count.
 */
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using System.Xml.Serialization;
using IxdeNia.Sys.Interfaces;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("CharacteristicsId")]
    public interface ICharacteristicsIdEntity : IEntity, IITCMethodList<ICharacteristicIdEntity>
    {
        int ProductID { get; set; }

        ICharacteristicIdEntity[] CharacteristicsId { get; set; }

        void Add(ICharacteristicIdEntity characteristicIdEntity);

        void Clear();

        int Count { get; }
    }
}
