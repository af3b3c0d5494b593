using Ox.CRUDServices.Contracts;

namespace Ox.WinCRUDServices
{
	/// <summary>
	/// A sales representative, identified by code.
	/// </summary>
	public interface IDataSalesRep : Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable, Ox.CRUDServices.Contracts.IAgregatIdentity
	{
		string FirstName { get; set; }
		string LastName { get; set; }
		string Code { get; set; }
		string Email { get; set; }
		/// <summary>
		/// Set to flag the rep for deletion.
		/// </summary>
		bool ToDelete { get; set; }
	}
}
