/*
 * Holds a product's option layout as a nullable integer layout type.
 */
using System;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductOptionLayoutEntity : IValnetiaEntity
    {
		#region accessor

		Int32? LayoutType { get; set; }

		#endregion
	}
}
