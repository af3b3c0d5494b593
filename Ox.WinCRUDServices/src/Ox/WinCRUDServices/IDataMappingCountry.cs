/*
 * Pairs an external id with a name for a country, on top of the shared data, identity and disposal
 * contracts.
 */
using Ox.CRUDServices.Contracts;

namespace Ox.WinCRUDServices
{
	public interface IDataMappingCountry : Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable, Ox.CRUDServices.Contracts.IAgregatIdentity
	{
		string ExternalID { get; set; }
		string Name { get; set; }
	}
}
