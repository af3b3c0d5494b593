/*
 * Pairs a nullable Append flag with an int Value; IQuantityV2Entity uses a double instead.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IQuantityEntity : IEntity
    {
        bool? Append { get; set; }
        int? Value { get; set; }
    }
}
