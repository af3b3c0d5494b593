/*
 * Exposes a product's images as a get-only array of IImagesListEntity.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface IProductImageListEntity : IValnetiaEntity
	{
		#region Accessors

		IImagesListEntity[] ImageList { get; }

		#endregion
	}
}
