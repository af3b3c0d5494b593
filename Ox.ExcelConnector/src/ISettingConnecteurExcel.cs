using OxConnectorEntity;
using System;
using OxConnectorEntity.Entity.Core.Base;
using Ox.ExcelConnector;

namespace Ox.ExcelConnector
{
    /// <summary>
    /// Setting Excel Connecteur 
    /// </summary>
    public interface ISettingConnecteurExcel : ICloneable, ISettingConnector, IFormatProvider
    {
        /// <summary>
        /// Gets or sets the fields separator.
        /// </summary>
        /// <value>The fields separator.</value>
        string FieldsSeparator { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [get names fields].
        /// </summary>
        /// <value><c>true</c> if [get names fields]; otherwise, <c>false</c>.</value>
        bool GetColumnName { get; set; }

        /// <summary>
        /// Gets Excel format.
        /// </summary>
        /// <value>The format.</value>
        ExcelFormat Format { get; }

        /// <summary>
        /// Gets or sets a value indicating whether [field name shown].
        /// </summary>
        /// <value><c>true</c> if [field name shown]; otherwise, <c>false</c>.</value>
        bool FieldNameShown { get; set; }

        /// <summary>
        /// Gets or sets the name of the work sheet.
        /// </summary>
        /// <value>The name of the work sheet.</value>
        string WorkSheetName { get; set; }
    }
}
