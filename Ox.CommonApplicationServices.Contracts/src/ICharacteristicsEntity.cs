/*
 * Product identification carrying its characteristics, serialized as Characteristics; the array
 * can be set whole, built with Add, emptied with Clear and sized by Count.
 */
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("Characteristics")]
    public interface ICharacteristicsEntity : IProductIdentifEntity, IITCMethodList<ICharacteristicEntity>
    {     
        ICharacteristicEntity[] Characteristics { get; set; }

        void Add(ICharacteristicEntity characteristicEntity);

        void Clear();

        int Count { get; }
    }
}
