/*
 * Adds a title, per-part and four-line address fields and a delete flag to the common user-address
 * contract.
 */
using Ox.CommonCRUDServices.Contracts;

namespace Ox.WinCRUDServices
{
	public interface IDataPlugUserAddresses : Ox.CommonCRUDServices.Contracts.IDataUserAddresses, Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable
	{
		string Title { get; set; }
		string AddressBuilding { get; set; }
		string AddressFloor { get; set; }
		string AddressOtherInfo { get; set; }
		string AddressStreet { get; set; }
		string AddressL1 { get; set; }
		string AddressL2 { get; set; }
		string AddressL3 { get; set; }
		string AddressL4 { get; set; }
		/// <summary>
		/// A plain bool here, while IDataProductPackaging uses a nullable ToDelete.
		/// </summary>
		bool ToDelete { get; set; }
	}
}
