using OxConnectorEntity.ExportConnector;
using OxConnectorEntity;
using Ox.ExcelConnector.Helpers;

namespace Ox.ExcelConnector
{ 
     /// <summary>
    /// Interface of the file based connector, Excel (support of CSV, XLS, XLSX formats) 
    /// </summary>
    [SRExportFormatType(typeof(OxSRExportFormatType))]
    public interface IExcelConnector : IFileConnector, IValnetiaConnector
    {
        /// <summary>
        /// Gets the count work sheet.
        /// </summary>
        /// <value>The count work sheet.</value>
        int CountWorkSheet { get; }

        /// <summary>
        /// Gets the work sheet name collection.
        /// </summary>
        /// <value>The work sheet name collection.</value>
        string[] WorkSheetNameCollection { get; }

        /// <summary>
        /// Gets or sets the name of the work sheet.
        /// </summary>
        /// <value>The name of the work sheet.</value>
        string WorkSheetName { get; set; }
        
        /// <summary>
        /// Gets the format of the Excel file.
        /// </summary>
        /// <value>The format.</value>
        ExcelFormat Format { get; }

        /// <summary>
        /// Gets a value indicating whether this instance can used get name column.
        /// </summary>
        /// <value><c>true</c> if this instance can used get name column; otherwise, <c>false</c>.</value>
        bool CanUsedGetNameColumn { get; }

        /// <summary>
        /// Datas the row count.
        /// </summary>
        /// <param name="setting">The setting.</param>
        /// <returns></returns>
        int DataRowCount(SettingConnectorExcel setting);
    }
}
