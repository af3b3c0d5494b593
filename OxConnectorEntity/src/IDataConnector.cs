/*
 * Contract for a database-backed connector. It lists tables and columns, runs SQL text with or
 * without a transaction, builds SQL commands for a table with an optional criterion, and turns
 * query results or a schema into entity tables. Query and command results come wrapped in
 * IDataResult, so failures surface through the result rather than only as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace OxConnectorEntity
{
    public interface IDataConnector : IValnetiaConnector, IDisposable
    {
        /// <summary>
        /// Pairs each table used by the schema with its columns.
        /// </summary>
        KeyValuePair<IOxDbTable, IOxDbColumn[]>[] GetTablesColumns(ISchemaEntity schemaEntity);
        bool IsReadOnly { get; }
        bool IsWriteOnly { get; }
        OxdbProviderMode Mode { get; }
        IOxdbProviderConnection ProviderConnection { get; }
        IDataResult<int> ExecuteNonQuery(string req);
        /// <summary>
        /// Transactional work goes through BeginTransaction, then ExecuteNonQuery with that
        /// transaction, then EndTransaction with the rollback flag.
        /// </summary>
        IDbTransaction BeginTransaction();
        void EndTransaction(IDbTransaction transaction, bool rollback);
        IDataResult<int> ExecuteNonQuery(IDbTransaction transaction, string req);
        bool Contains(ISchemaEntity schemaEntity, string columnName);
        IOxDbTable[] Tables { get; }
        IOxDbColumn[] GetColumns(string tableName);
        void ClearError();
        IITCSQLCommande GetSqlCommand(string tableName, IITCCritere predicate);
        IITCSQLCommande GetSqlCommand(string tableName);
        IDataResult<DataTable> ExecuteReq(string tableName);
        IDataResult<DataTable> ExecuteReq(string tableName, IITCCritere predicate);
        DataTableEntity BuildSchemaEntity(ISchemaEntity schemaEntity);
        IOxDbColumn[] GetColumns(ISchemaEntity schemaEntity);
        int Count(ISchemaEntity schemaEntity);
    }
}
