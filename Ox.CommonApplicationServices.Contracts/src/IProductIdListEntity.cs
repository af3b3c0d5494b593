/*
 * Accumulates product identifiers; the array has no setter, so entries go in through AddProductId.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface IProductIdListEntity : IEntity
	{
		#region Accessors

		IProductIdEntity[] ProductIdArray { get; }

		#endregion

		#region Methods

		void AddProductId(IProductIdEntity productIdEntity);

		#endregion
	}
}
