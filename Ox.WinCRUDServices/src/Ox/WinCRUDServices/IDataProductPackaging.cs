/*
 * A packaging for a product price: name, quantity, SKU, price and default packaging values, with
 * an optional user id.
 */
using Ox.CRUDServices.Contracts;

namespace Ox.WinCRUDServices
{
	public interface IDataProductPackaging : Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable, Ox.CRUDServices.Contracts.IAgregatIdentity
	{
		int ProductID { get; set; }
		int ProductPriceID { get; set; }
		int? UserID { get; set; }
		string Name { get; set; }
		double Quantity { get; set; }
		string ItemSKU { get; set; }
		double? Price { get; set; }
		/// <summary>
		/// ToDelete, Optional and DisableDiscount are nullable, so each has a third, unset state
		/// besides true and false.
		/// </summary>
		bool? ToDelete { get; set; }
		bool? Optional { get; set; }
		bool? DisableDiscount { get; set; }
		double? DefaultPackagingPrice { get; set; }
		string DefaultPackagingName { get; set; }
	}
}
