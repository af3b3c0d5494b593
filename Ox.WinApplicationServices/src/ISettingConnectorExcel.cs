/*
 * Declares connector settings for spreadsheet files: a field separator, column-name and field-name
 * flags, a worksheet name and a read-only ExcelFormat. The settings are also cloneable and act as
 * a format provider.
 */
using System;
using OxConnectorEntity;

namespace Ox.WinApplicationServices
{
    public interface ISettingConnectorExcel : ISettingConnector, ICloneable, IFormatProvider
    {
        string FieldsSeparator { get; set; }
        bool GetColumnName { get; set; }
        ExcelFormat Format { get; }
        bool FieldNameShown { get; set; }
        string WorkSheetName { get; set; }
    }
}
