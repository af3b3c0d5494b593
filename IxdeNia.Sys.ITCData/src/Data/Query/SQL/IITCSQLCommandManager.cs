/*
 * Command manager contract: AddDataParameter overloads add more detail step by step (name and
 * value, then DbType, direction and source column), and each execute form, scalar, non-query,
 * reader or DataTable, comes twice, with or without an explicit IITCManagerDriver.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.SQL
{
    using System.Data;

    public interface IITCSQLCommandManager
    {
        IDbDataParameter AddDataParameter(string name, object value);
        IDbDataParameter AddDataParameter(string nameParam, DbType dbType, ParameterDirection direction, object value);
        IDbDataParameter AddDataParameter(string nameParam, DbType dbType, object value);
        IDbDataParameter AddDataParameter(string sourceColum, string nameParam, DbType dbType, ParameterDirection direction, object value);
        object ExecuteCommand(IITCManagerDriver context);
        int ExecuteNonQuery(IITCManagerDriver context);
        IDataReader ExecuteReader(IITCManagerDriver context);
        DataTable ExecuteReaderDataTable(IITCManagerDriver context);
        object ExecuteCommand();
        int ExecuteNonQuery();
        IDataReader ExecuteReader();
        DataTable ExecuteReaderDataTable();
    }
}
