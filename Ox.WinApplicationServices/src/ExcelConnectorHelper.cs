/*
 * Static entry points that hand out the Excel connector types: a factory, an export-format
 * connector, an empty connector, connectors opened from a file name and password with or without
 * an explicit setting, and access to the filter member provider's resource manager.
 */
using System;
using System.Resources;
using Ox.Sys.OxServices.Entity;

using OxConnectorEntity;

namespace Ox.WinApplicationServices
{
    public static class ExcelConnectorHelper
    {
        /// <summary>
        /// Connector pour import Excel
        /// </summary>
        public static Type ExcelConnectorType { get { return _ExcelConnectorType; } }

        private static readonly Type _ExcelConnectorType = typeof(ExcelConnector);

        public static IFactoryConnector GetFactoryConnector()
        {
            return new FactoryExcelConnector();
        }

        /// <summary>
        /// connecteur d'export   
        /// </summary>
        /// <returns></returns>
        public static IOxExportFormatConnector GetExportExcelConnector()
        {
            return new OxExportFormatConnector();
        }

        public static IFileConnector GetEmptyExcelConnector()
        {
            // The parameterless constructor opens no file, so the returned connector has no
            // workbook, result or sheet list.
            return new ExcelConnector();
        }

        public static IFileConnector GetExcelConnector(ISettingConnector setting, string fileName, string pswd)
        {
            FactoryExcelConnector factory = new FactoryExcelConnector();
            return factory.NewConnector(setting, fileName, pswd);
        }

        public static IFileConnector GetExcelConnector(string fileName, string pswd)
        {
            FactoryExcelConnector factory = new FactoryExcelConnector();
            return factory.NewConnector(fileName, pswd);
        }

        /// <summary>
        /// Gets  the name of the resource manager.
        /// </summary>
        /// <value>The name of the resource manager.</value>
        public static ResourceManager FilterMemberEntityResourceManager
        {
            // Both accessors use a static member of StaticExcelFilterMemberEntityProvider, so a
            // value set here is shared process-wide.
            get { return StaticExcelFilterMemberEntityProvider.RM; }
            set { StaticExcelFilterMemberEntityProvider.RM = value; }
        }
    }
}
