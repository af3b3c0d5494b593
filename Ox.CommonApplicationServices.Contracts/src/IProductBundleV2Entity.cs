using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	/// <summary>
	/// Same XML root as version 1; only the item type differs.
	/// </summary>
	[XmlRoot("ProductBundle")]
	public interface IProductBundleV2Entity : IValnetiaEntity
	{
		#region Accessors

		/// <summary>
		/// Gets the bundled items.
		/// </summary>
		/// <value>The bundled items.</value>
		IProductBundledItemV2Entity[] BundledItems { get; }

		#endregion
	}
}
