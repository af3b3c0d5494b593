namespace Ox.SageMuranoConnector
{
    using System.Data;
    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
    using IxdeNia.Sys.ITCData.Utils;
    using IxdeNia.Sys.ITCData.Utils.Classes;
    using Ox.Sys.OxServices.Contracts;
    using OxConnectorEntity;

    /// <summary>
    /// Connector to the ERP's SQL Server database: reads its tables and runs commands on it.
    /// </summary>
    public interface ISageMuranoConnector : IValnetiaConnector
    {
        bool ContainsTable(string tableName);
        IDataResult<DataTable> ExecuteReq(string tableName);
        IDataResult<DataTable> ExecuteReq(string tableName, IITCCritere predicate);
        DataTable ExecuteQuery(string query);
    }
}
