/*
 * A sync row holding a table name and its data to synchronize as text.
 */
namespace Ox.WinCRUDServices
{
	public interface IDataSyncTablesAnnexe : Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable
	{
		string DataToSynchronize { get; set; }
		string TableName { get; set; }
	}
}
