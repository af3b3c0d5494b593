/*
 * Declares a disposable spreadsheet or CSV connector. It exposes the worksheet count and names, a
 * selectable worksheet, its ExcelFormat, and a data row count for a given SettingConnectorExcel.
 */
using System;
using Ox.Sys.OxServices.Contracts;
using OxConnectorEntity;
using OxConnectorEntity.ExportConnector;

namespace Ox.WinApplicationServices
{
    [SRExportFormatType(typeof(OxSRExportFormatType))]
    public interface IExcelConnector : IValnetiaConnector, IFileConnector, IDisposable
    {
        int CountWorkSheet { get; }
        string[] WorkSheetNameCollection { get; }
        string WorkSheetName { get; set; }
        ExcelFormat Format { get; }
        bool CanUsedGetNameColumn { get; }
        int DataRowCount(SettingConnectorExcel setting);
    }
}
