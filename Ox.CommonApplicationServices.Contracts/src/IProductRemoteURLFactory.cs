/*
 * Creates IProductRemoteURLEntity instances, the type that ProductRemoteURLUpdate takes.
 */
using System.Drawing; using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductRemoteURLFactory : IOxEntityFactory
    {
        IProductRemoteURLEntity NewProductRemoteURLEntity();
    }
}
