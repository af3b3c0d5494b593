using System;

namespace Ox.ExcelConnector
{
    /// <summary>
    /// Format of the Excel file.
    /// </summary>
    [Serializable]
    public enum ExcelFormat
    {
        /// <summary>
        /// Excel Format : Excel version &lt; Excel 2007.
        /// </summary>
        Xls = 0,
        /// <summary>
        /// Excel 2007 Format.
        /// </summary>
        Xlsx = 1,
        /// <summary>
        /// CSV Format.
        /// </summary>
        Csv = 10
    }; 
}
