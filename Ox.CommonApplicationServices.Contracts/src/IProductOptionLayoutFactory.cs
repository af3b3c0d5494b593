/*
 * Creates the option layout entities that the option layout service takes.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.InternalConstants.Resources;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductOptionLayoutFactory : IOxEntityFactory
    {
		IProductOptionLayoutEntity NewProductOptionLayoutEntity();
	}
}
