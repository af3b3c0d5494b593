/*
 * Works like IQuantityEntity but with a double Value, so 2.5 fits; IProductV2Entity uses it.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IQuantityV2Entity : IEntity
    {
        bool? Append { get; set; }
        double? Value { get; set; }
    }
}
