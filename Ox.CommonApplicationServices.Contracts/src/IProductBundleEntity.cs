using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	/// <summary>
	/// Shares the ProductBundle XML root with IProductBundleV2Entity.
	/// </summary>
	[XmlRoot("ProductBundle")]
    public interface IProductBundleEntity : IValnetiaEntity
    {
		#region Accessors

		/// <summary>
		/// Gets the bundled items.
		/// </summary>
		/// <value>The bundled items.</value>
		IProductBundledItemEntity[] BundledItems { get; }

		#endregion
	}
}
