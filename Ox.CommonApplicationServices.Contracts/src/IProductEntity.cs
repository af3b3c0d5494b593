/*
 * Extends the base product with stock and reorder quantities and units for sale, under the same
 * XML root Product.
 */
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
	[XmlRoot("Product")]
	public interface IProductEntity : IProductBaseEntity
	{
		#region accessor
		IQuantityEntity QuantityInStock { get; set; }

		IQuantityEntity QuantityReorder { get; set; }

		/// <summary>
		/// Ten short? slots, UnitsForSale and UnitsForSale1 to 9, the same count as the base
		/// entity's price slots.
		/// </summary>
		short? UnitsForSale { get; set; }
		short? UnitsForSale1 { get; set; }
		short? UnitsForSale2 { get; set; }
		short? UnitsForSale3 { get; set; }
		short? UnitsForSale4 { get; set; }
		short? UnitsForSale5 { get; set; }
		short? UnitsForSale6 { get; set; }
		short? UnitsForSale7 { get; set; }
		short? UnitsForSale8 { get; set; }
		short? UnitsForSale9 { get; set; }

		#endregion
	}
}
