/*
 * Links a product to another product by their ids, with a quantity, a position and flags for
 * compulsory, deletable, fixed, offered and delete.
 */
using Ox.CRUDServices.Contracts;

namespace Ox.WinCRUDServices
{
	public interface IDataProductLinkedItems : Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable, Ox.CRUDServices.Contracts.IAgregatIdentity
	{
		int ProductID { get; set; }
		int LinkedProductID { get; set; }
		bool Compulsory { get; set; }
		bool Deletable { get; set; }
		bool Fixed { get; set; }
		bool Offered { get; set; }
		double Quantity { get; set; }
		int Position { get; set; }
		bool ToDelete { get; set; }
	}
}
