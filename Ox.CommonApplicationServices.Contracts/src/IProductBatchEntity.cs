/*
 * Collects IProductV2Entity items for a batch; the array has no setter, so items go in through
 * AddProduct.
 */
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface IProductBatchEntity : IEntity
	{
		#region Accesors
		
		IProductV2Entity[] ProductArray { get; }

		#endregion

		#region Methods

		void AddProduct(IProductV2Entity productV2Entity);

		#endregion
	}
}
