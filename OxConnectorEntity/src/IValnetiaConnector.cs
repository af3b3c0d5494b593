/*
 * Base contract of every connector. It reports errors through Result and IsError, carries a
 * setting, and creates, loads and saves entity schemas from a file, bytes or a stream. It reads
 * data into DataTableEntity instances, whole, between row and endRow, or partially. The typed
 * overloads constrain T to IEntity, and one of them also takes a LoadMappingOption.
 * IsSupportedExport and ExportConnector expose the optional export side.
 */
using System;
using System.IO;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
    public interface IValnetiaConnector : IDisposable
    {
        IResult Result { get; }
        bool IsError { get; }
        ISettingConnector Setting { get; set; }
        ISchemaEntity GetSchemaEntity<T>() where T : IEntity;
        ISchemaEntity LoadSchema(string fileName);
        ISchemaEntity LoadSchema(byte[] bytes);
        ISchemaEntity LoadSchema(Stream stream, bool leaveToOpen);
        void SaveAs(ISchemaEntity schemaEntity, Stream stream);
        void SaveAs(ISchemaEntity schemaEntity, Stream stream, bool leaveToOpen);
        void SaveAs(ISchemaEntity schemaEntity, string fileName);
        ISettingConnector NewSetting();
        DataTableEntity GetPartialDataTableEntity(ISchemaEntity schemaEntity);
        DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity);
        DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity, int row, int endRow);
        DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow) where T : IEntity;
        /// <summary>
        /// The extra LoadMappingOption picks Add, AddClear, Update or NoChange for the mapping used
        /// while reading.
        /// </summary>
        DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow, LoadMappingOption option) where T : IEntity;
        DataTableEntity GetPartialDataTableEntity<T>(ISchemaEntity schemaEntity) where T : IEntity;
        bool IsSupportedExport { get; }
        IOxExportFormatConnector ExportConnector { get; }
    }
}
