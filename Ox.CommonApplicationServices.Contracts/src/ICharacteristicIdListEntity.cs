/*
 * The array has no setter in this interface, so callers add items one by one through
 * AddCharacteristicId.
 */
using Ox.Sys.OxServices.Entity;
using Ox.InternalConstants.Enum;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface ICharacteristicIdListEntity : IEntity
    {
        ICharacteristicIdEntity[] CharacteristicIdArray { get; }

        void AddCharacteristicId(ICharacteristicIdEntity characteristicId);
    }
}
