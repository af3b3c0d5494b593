/*
 * A sync row naming a table, a source file name and the data to synchronize as text.
 */
namespace Ox.WinCRUDServices
{
	public interface IDataSyncTables : Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable
	{
		string TableName { get; set; }
		string OrgFileName { get; set; }
		string DataToSynchronize { get; set; }
	}
}
