/*
 * One bundled item inside a bundle line of an order. It names the bundle and the bundled item by
 * Ox id and SKU, links back to the order and its detail line, and carries up to three option
 * name-value pairs.
 */
namespace Ox.WinCRUDServices
{
	public interface IDataOrderBundleDetails : Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable
	{
		int? OrderDetailID { get; set; }
		string BundledItemName { get; set; }
		int? BundledItemOxID { get; set; }
		string BundledItemSKU { get; set; }
		int? BundleItemOxID { get; set; }
		string BundleItemSKU { get; set; }
		string BundledItemOptionName1 { get; set; }
		string BundledItemOptionValue1 { get; set; }
		string BundledItemOptionName2 { get; set; }
		string BundledItemOptionValue2 { get; set; }
		string BundledItemOptionName3 { get; set; }
		string BundledItemOptionValue3 { get; set; }
		int? OrdersID { get; set; }
		/// <summary>
		/// Quantity and GrossPrice are nullable doubles, so an unset value stays null rather than
		/// zero.
		/// </summary>
		double? Quantity { get; set; }
		double? GrossPrice { get; set; }
	}
}
