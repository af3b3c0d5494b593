/*
 * Error reference holding just a settable integer ID.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IErrorIDEntity : IEntity
    {
        int ID { get; set; }
    }
}
