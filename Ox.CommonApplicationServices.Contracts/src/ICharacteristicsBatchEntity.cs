/*
 * Batch of characteristics sets; CharacteristicsArray has no setter here, so callers append each
 * set through AddCharacteristics.
 */
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices;
using Ox.InternalConstants.Enum;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface ICharacteristicsBatchEntity : IEntity
    {
        ICharacteristicsEntity[] CharacteristicsArray { get; }

        void AddCharacteristics(ICharacteristicsEntity characteristicsEntity);
    }
}
