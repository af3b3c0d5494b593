/*
 * Export side of a connector. Each format has a name, caption, description, file filter and
 * default flag, and a provider computes captions per connector and format. An export connector
 * writes one or many entities to a file or a stream in a chosen format, optionally with a schema.
 * It finds formats by name, filter, extension or file name, and a factory creates an export
 * connector for a given connector and type.
 */
using System;
using System.IO;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
    public interface IExportFormatType : IDisposable
    {
        string Name { get; }
        string Description { get; }
        string Caption { get; }
        bool IsDefault { get; }
        /// <summary>
        /// FilterFile holds one format's file filter, while IOxExportFormatConnector.FiltersFile
        /// holds the connector's filter text.
        /// </summary>
        string FilterFile { get; }
    }
    public interface ISRProviderExportFormatType : IDisposable
    {
        string GetCaption(IOxExportFormatConnector exportConnector, IExportFormatType formatType);
    }
    public interface IOxExportFormatConnector : IDisposable
    {
        ISRProviderExportFormatType Provider { get; }
        string FiltersFile { get; }
        IExportFormatType DefaultExportFormat { get; }
        IExportFormatType[] ExportFormats { get; }
        /// <summary>
        /// The eight ExportToFile overloads cover every mix of one entity or an array, file name or
        /// stream, and with or without a schema; each returns an IResult.
        /// </summary>
        IResult ExportToFile<T>(ISchemaEntity schemaEntity, T entity, string fileName, IExportFormatType exportFormat) where T : IEntity;
        IResult ExportToFile<T>(T entity, string fileName, IExportFormatType exportFormat) where T : IEntity;
        IResult ExportToFile<T>(T[] entities, string fileName, IExportFormatType exportFormat) where T : IEntity;
        IResult ExportToFile<T>(ISchemaEntity schemaEntity, T[] entities, string fileName, IExportFormatType exportFormat) where T : IEntity;
        IResult ExportToFile<T>(ISchemaEntity schemaEntity, T entity, Stream stream, IExportFormatType exportFormat) where T : IEntity;
        IResult ExportToFile<T>(T entity, Stream fileName, IExportFormatType exportFormat) where T : IEntity;
        IResult ExportToFile<T>(T[] entities, Stream stream, IExportFormatType exportFormat) where T : IEntity;
        IResult ExportToFile<T>(ISchemaEntity schemaEntity, T[] entities, Stream stream, IExportFormatType exportFormat) where T : IEntity;
        /// <summary>
        /// Lookups by name, filter, extension or file name let a caller go from user input to a
        /// format.
        /// </summary>
        IExportFormatType GetExportFormat(string nameFormat);
        IExportFormatType GetExportFormatByFilter(string filter);
        IExportFormatType GetExportFormatByExt(string ext);
        IExportFormatType GetExportFormatByFileName(string fileName);
    }
    public interface IFactoryExportFormatConnector : IDisposable
    {
        IOxExportFormatConnector NewExportFormatConnector(IValnetiaConnector connector, Type tyepofExportFormatConnector);
    }
}
