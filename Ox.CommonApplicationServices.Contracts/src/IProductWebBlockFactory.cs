/*
 * Creates IProductWebBlockEntity instances, the type that ProductWebBlockUpdate takes.
 */
using System.Drawing; using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductWebBlockFactory : IOxEntityFactory
    {
        IProductWebBlockEntity NewProductWebBlockEntity();
    }
}
