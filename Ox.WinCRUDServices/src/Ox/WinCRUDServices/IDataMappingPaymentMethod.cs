/*
 * Pairs an external id with a name for a payment method, adding those two fields to the shared
 * data and identity contracts.
 */
using Ox.CRUDServices.Contracts;

namespace Ox.WinCRUDServices
{
	public interface IDataMappingPaymentMethod : Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable, Ox.CRUDServices.Contracts.IAgregatIdentity
	{
		string ExternalID { get; set; }
		string Name { get; set; }
	}
}
