/*
 * Connector backed by a file. It reads rows into a DataTable or a typed DataTableEntity, either
 * whole, from row to endRow, or through the partial variants. It can also derive an entity schema
 * from a loaded table.
 */
using System.Data;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
    public interface IFileConnector : IValnetiaConnector
    {
        string FileName { get; }
        int Count { get; }
        void Reload();
        DataTableEntity GetDataTableEntity<T>(DataTable dataTable) where T : IEntity;
        DataTable GetDataTable(int row, int endRow);
        DataTable GetDataTable();
        DataTable GetPartialDataTable();
        DataTableEntity GetDataTableEntity<T>() where T : IEntity;
        DataTableEntity GetDataTableEntity<T>(int row, int endRow) where T : IEntity;
        DataTableEntity GetPartialDataTableEntity<T>() where T : IEntity;
        ISchemaEntity GetSchemaEntity<T>(DataTable table) where T : IEntity;
    }
}
