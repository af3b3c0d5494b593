#if !COMPACT_FRAMEWORK
using System;
using System.Text;
using OxConnectorEntity;
using OxConnectorEntity.ExportConnector;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using System.Data;
using System.IO;
using SmartXLS;
using Ox.WinApplicationServices;



namespace Ox.WinApplicationServices {
    [Serializable]
    [ExportFormatType(OxExportFormatConnector.cst_xls, Caption = "Classeur Excel 97 - 2003 (*.xls)")]
    [ExportFormatType(OxExportFormatConnector.cst_xlsx, Caption = "Classeur Excel 2007 (*.xlsx)")]
    [ExportFormatType(OxExportFormatConnector.cst_csv, Caption = "CSV (séparateur point-virgule) (*.csv)")]
    [ExportFormatType(OxExportFormatConnector.cst_xml, Caption = "xml")]
    [DefaultExportFormatType(OxExportFormatConnector.cst_xls)]
    public sealed class OxExportFormatConnector : AbstractOxExportFormatConnector<IExcelConnector>
    {

        public const string cst_xls = "xls";

        public const string cst_xlsx = "xlsx";

        public const string cst_csv = "csv";

        public const string cst_xml = "xml";

        private static void CleanDataTable(DataTable flux)
        {
            foreach (DataRow row in flux.Rows)
            {
                for (int i = 0; i < flux.Columns.Count; i++)
                {
                    if (System.DBNull.Value != row[i])
                    {
                        string valBase = (string)row[i];

                        if (STRUtils.Pos(valBase, "\n") != -1)
                        {
                            valBase = STRUtils.StringReplace(valBase, "\n", " ");
                        }

                        if (STRUtils.Pos(valBase, "\r") != -1)
                        {
                            valBase = STRUtils.StringReplace(valBase, "\r", " ");
                        }

                        row[i] = valBase;
                    }
                    else
                    {
                        row[i] = string.Empty;
                    }
                }
            }
        }


        private static void ExportFile<T>(ISchemaEntity schemaEntity, DataTable flux, Stream outFile, IExportFormatType exportFormat)
        {
            WorkBook g_oWB = new WorkBook();

            try
            {
                if (exportFormat.Name == cst_csv)
                {
                    CleanDataTable(flux);
                }

                bool fieldNameShown = schemaEntity.Setting != null ? ((ISettingConnectorExcel)schemaEntity.Setting).FieldNameShown : true;

                g_oWB.ImportDataTable(flux, fieldNameShown, 0, 0, -1, -1);
                switch (exportFormat.Name)
                {
                    case cst_xls:
                        g_oWB.write(outFile);
                        break;
                    case cst_xlsx:
                        g_oWB.writeXLSX(outFile);
                        break;
                    case cst_csv:
                        g_oWB.CSVSeparator = '\n';
                        string csvuUnicode = g_oWB.toCSV(';');
                        byte[] b2 = STRUtils.StringToByte(csvuUnicode, System.Text.Encoding.Default);
                        outFile.Write(b2, 0, b2.Length);
                        outFile.Flush();
                        break;
                    default:
                        throw new OxTechnicalException("Format not supported " + exportFormat.Name);
                }
            }
            finally
            {
                g_oWB.Dispose();
                g_oWB = null;
            }
        }

        public override IResult ExportToFile<T>(ISchemaEntity schemaEntity, T entity, Stream stream, IExportFormatType exportFormat)
        {
            if (exportFormat.Name == cst_xml)
            {
                SerializationUtils.SaveXMLToStream(entity.GetType(), entity, stream, false);
            }
            else
            {
                DataTable dt = DataTableEntity.EntityToDataTable(schemaEntity, entity);
                try
                {
                    ExportFile<T>(schemaEntity, dt, stream, exportFormat);
                }
                finally
                {
                    dt.Dispose();
                    dt = null;
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult ExportToFile<T>(ISchemaEntity schemaEntity, T[] entities, Stream stream, IExportFormatType exportFormat)
        {
            if (exportFormat.Name == cst_xml)
            {
                SerializationUtils.SaveXMLToStream(entities.GetType(), entities, stream, false);
            }
            else
            {
                DataTable dt = DataTableEntity.EntityToDataTable(schemaEntity, entities);
                try
                {

                    ExportFile<T>(schemaEntity, dt, stream, exportFormat);
                }
                finally
                {
                    dt.Dispose();
                    dt = null;
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult ExportToFile<T>(ISchemaEntity schemaEntity, T entity, string fileName, IExportFormatType exportFormat)
        {
            IDataResult<FileStream> myFileStream = OxFileUtils.GetFileStream(fileName, FileMode.Create, FileAccess.ReadWrite);

            if (!myFileStream.IsError)
            {
                try
                {
                    if (exportFormat.Name == cst_xml)
                    {
                        SerializationUtils.SaveXMLToStream(entity.GetType(), entity, myFileStream.Data, false);
                    }
                    else
                    {
                        DataTable dt = DataTableEntity.EntityToDataTable(schemaEntity, entity);
                        try
                        {
                            ExportFile<T>(schemaEntity, dt, myFileStream.Data, exportFormat);
                        }
                        finally
                        {
                            dt.Dispose();
                            dt = null;
                        }
                    }
                    return ResultServiceHelper.NewResultOK();
                }
                finally
                {
                    myFileStream.Data.Close();
                    myFileStream.Dispose();
                    myFileStream = null;
                }
            }
            else
            {
                return myFileStream;
            }
        }

        public override IResult ExportToFile<T>(ISchemaEntity schemaEntity, T[] entities, string fileName, IExportFormatType exportFormat)
        {
            IDataResult<FileStream> myFileStream = OxFileUtils.GetFileStream(fileName, FileMode.Create, FileAccess.ReadWrite);

            if (!myFileStream.IsError)
            {
                try
                {
                    if (exportFormat.Name == cst_xml)
                    {
                        SerializationUtils.SaveXMLToStream(entities.GetType(), entities, myFileStream.Data, false);
                    }
                    else
                    {
                        DataTable dt = DataTableEntity.EntityToDataTable<T>(schemaEntity, entities);
                        try
                        {
                            ExportFile<T>(schemaEntity, dt, myFileStream.Data, exportFormat);
                        }
                        finally
                        {
                            dt.Dispose();
                            dt = null;
                        }
                    }
                    return ResultServiceHelper.NewResultOK();
                }
                finally
                {
                    myFileStream.Data.Close();
                    myFileStream.Dispose();
                    myFileStream = null;
                }
            }
            else
            {
                return myFileStream;
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        internal OxExportFormatConnector() { }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="excelconnector"></param>
        public OxExportFormatConnector(IExcelConnector excelconnector)
            : base(excelconnector) { }
    }
}
#endif
