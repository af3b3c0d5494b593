/*
 * Opens a spreadsheet or delimited text file with SmartXLS and exposes its sheets as DataTables
 * and as schema-bound DataTableEntity objects for the connector framework. The constructor picks
 * the reader from the file extension, records the sheets that hold content, selects the first of
 * them, and computes the row count and whether the first row can serve as column names. Later
 * reads share this workbook, count and canUsedGetNameColumn state. Read requests funnel into
 * GetDataTable, which validates the row range, exports cells through getRawData and names the
 * columns in RenameColHeader. Opening errors are kept in Result rather than thrown, and surface as
 * exceptions only when data is requested.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Threading;

using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;

using OxConnectorEntity;
using OxConnectorEntity.CallBack;
using OxConnectorEntity.ExportConnector;
using OxConnectorEntity.Helpers;
using OxConnectorEntity.Rules;

using Ox.Sys.ModelException;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;

using Valnetia.Framework.IO;

using Ox.WinApplicationServices.Resources;

using SmartXLS;

namespace Ox.WinApplicationServices
{
    /// <summary>
    /// Connector for one XLS, XLSX, CSV or TXT file. The attributes name the companion types
    /// associated with it: setting, export format, data converter, row proxy, filter member
    /// provider and callback sorter.
    /// </summary>
    [SettingConnectorInfos(typeof(SettingConnectorExcel))]
    [OxExportFormatConnector(typeof(OxExportFormatConnector))]
    [OxConnectorDataConverter(typeof(ExcelConnectorDataConverter))]
    [CallBackDataRowProxy(typeof(ExcelCallBackDataRowProxy))]
    [FilterMemberEntityProvider(typeof(StaticExcelFilterMemberEntityProvider))]
    [CallbackSorterHandler(typeof(CallbackSortByComparator))]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal class ExcelConnector : AbstractValnetiaConector, IExcelConnector
    {
        #region fields

        const string cst_FieldsSeparator_Coma = ",";
        const string cst_FieldsSeparator_SemiColumn = ";";
        const string STR_Error = "{0} \"{1}\"";
        const string STR_SchemaEntity = "schemaEntity";
        const string STR_EntitySupportedNotSupported = "EntitySupported not Supported";
        const string STR_Column = "Column";
        /// <summary>
        /// These are compared against Path.GetExtension(...).ToUpper(), so the extension's letter
        /// case does not matter, and any other extension falls to the default branch.
        /// </summary>
        const string STR_CSV = ".CSV";
        const string STR_TXT = ".TXT";
        const string STR_XLSX = ".XLSX";
        const string STR_XLS = ".XLS";

        /// <summary>
        /// The open SmartXLS workbook. Its Sheet index is the current selection that every export
        /// and every LastRow/LastCol read depends on. It is replaced on Reload and released in
        /// ExpliciteDispose.
        /// </summary>
        WorkBook workbook;
        SettingConnectorExcel setting;
        /// <summary>
        /// Holds the status of the last open or reload, plus any later column-name probe error. Its
        /// status code is set to 300 when the selected sheet has no rows.
        /// </summary>
        IResult result;
        /// <summary>
        /// Row count of the selected sheet, computed as LastRow + 1 with any header row included;
        /// it is 0 when no sheet has content.
        /// </summary>
        int count;
        /// <summary>
        /// Maps sheet name to workbook index, holding only sheets whose LastRow is above -1. It
        /// stays null when opening fails or the workbook has no sheets.
        /// </summary>
        Dictionary<String, int> workSheetNameCollection;
        String workSheetName;
        /// <summary>
        /// True when the first row of the selected sheet could be exported. It is combined with
        /// setting.GetColumnName to decide whether row 0 becomes the column names.
        /// </summary>
        bool canUsedGetNameColumn;

        String fileName;
        /// <summary>
        /// Kept with fileName so Reload can reopen the same file. A null or empty value selects the
        /// read overloads without a password.
        /// </summary>
        string pswd;
        #endregion fields

        #region properties

        public String FileName
        {
            get { return fileName; }
        }

        public bool CanUsedGetNameColumn
        {
            get { return canUsedGetNameColumn; }
        }

        /// <summary>
        /// Returns the value NewExcelWorksheet wrote from the file extension when the file was
        /// opened.
        /// </summary>
        public ExcelFormat Format
        {
            get { return setting.Format; }
        }

        public String WorkSheetName
        {
            get { return workSheetName; }
            // A name missing from workSheetNameCollection is ignored, leaving the current sheet,
            // count and column-name flag unchanged. A known name switches workbook.Sheet and
            // recomputes count and the flag for that sheet.
            set
            {
                if (workSheetNameCollection.ContainsKey(value))
                {
                    workSheetName = value;
                    workbook.Sheet = workSheetNameCollection[workSheetName];

                    //Récupère le nb de rows du workbook
                    count = GetCount(setting, workbook);

                    //Vérifie si GetColumnName peut être appliqué.
                    var res = GetCanUsedGetNameColumn(this.workbook);
                    if (res.IsError)
                    {
                        if (result == null)
                            result = new ResultService();
                        result.SetResult(res);
                    }

                    // On a probe error res.Data is false, so the first row is then not used as
                    // column names.
                    this.canUsedGetNameColumn = res.Data;
                }
            }
        }

        /// <summary>
        /// Upper bound on the rows GetPartialDataTable requests, header row included.
        /// </summary>
        private const int cst_MaxPartialRow = 10;


        public String[] WorkSheetNameCollection
        {
            get
            {
                // Lists only sheets with content; empty sheets never appear here.
                return CollectionUtils.CopyToArray<String>(this.workSheetNameCollection.Keys);
            }
        }

        public int CountWorkSheet
        {
            get { return workSheetNameCollection.Count; }
        }
        #endregion properties

        #region ISettingConnector

        public override ISettingConnector Setting
        {
            get
            {
                return this.setting;
            }
            set
            {
                // The cast throws InvalidCastException for any non-null setting that is not a
                // SettingConnectorExcel.
                this.setting = (SettingConnectorExcel)value;
            }
        }
        #endregion ISetting

        public override IResult Result
        {
            get { return this.result; }
        }

        /// <summary>
        /// Clearing the field after Dispose keeps a second dispose from releasing the workbook
        /// again. The finally block runs the base cleanup even if the workbook's Dispose throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                if (workbook != null)
                {
                    workbook.Dispose();
                    workbook = null;
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// When column names are requested and the table has rows, each column takes the text of
        /// its cell in row 0, and that row is then removed. A null, DBNull or whitespace cell gets
        /// the default label instead. Otherwise every column gets the default label and all rows
        /// stay. The default label formats SR.ExcelConnector_ColNameHeader with the current name
        /// stripped of "Column", so "Column3" passes "3". Two header cells with the same text make
        /// the DataTable reject the second rename with a DuplicateNameException.
        /// </summary>
        private static DataTable RenameColHeader(RenameColHeaderArgs renameColHeaderArgs, bool isCSV)
        {
            //Rename les ColHeader dans les fichiers Excel.
            if (renameColHeaderArgs.GetColumnName && renameColHeaderArgs.Flux != null && renameColHeaderArgs.Flux.Rows.Count > 0)
            {
                foreach (DataColumn col in renameColHeaderArgs.Flux.Columns)
                {
                    var name = renameColHeaderArgs.Flux.Rows[0][col];

                    //ITC-6870 : Modif pour compléter le nom des colonnes s'il est vide
                    if (DBUtils.IsNullOrDBNull(name))
                        name = STRUtils.Format(SR.ExcelConnector_ColNameHeader, STRUtils.StringReplace(col.ColumnName, ExcelConnector.STR_Column, String.Empty));
                    var newName = name.ToString();

                    if (STRUtils.IsNullOrWhiteSpace(newName))
                    {
                        newName = STRUtils.Format(SR.ExcelConnector_ColNameHeader, STRUtils.StringReplace(col.ColumnName, ExcelConnector.STR_Column, String.Empty));
                    }
                    col.ColumnName = newName;
                    col.Caption = col.ColumnName;
                }
                // Row 0 is removed only after the loop, because every column reads its name from
                // it during the loop.
                renameColHeaderArgs.Flux.Rows.RemoveAt(0);
            }
            else
            {
                //Ajouter un Rename des colonnes avec le label standard d'excel
                if (renameColHeaderArgs.Flux != null && renameColHeaderArgs.Flux.Rows.Count > 0)
                {
                    foreach (DataColumn col in renameColHeaderArgs.Flux.Columns)
                    {
                        col.ColumnName = STRUtils.Format(SR.ExcelConnector_ColNameHeader, STRUtils.StringReplace(col.ColumnName, ExcelConnector.STR_Column, String.Empty));
                        col.Caption = col.ColumnName;
                    }
                }
            }

            // A null table or one with zero rows passes through both branches untouched and is
            // returned as given.
            return renameColHeaderArgs.Flux;
        }

        /// <summary>
        /// Probes the sheet currently selected in the workbook by exporting its first row across
        /// LastCol + 1 columns with header handling on. It returns true with status 200 when a
        /// table comes back, false with status 200 for a null table, and false with status 500 and
        /// the exception when SmartXLS throws. Locking on the type serializes these probes across
        /// every ExcelConnector instance.
        /// </summary>
        internal static IDataResult<bool> GetCanUsedGetNameColumn(WorkBook workSheet)
        {
            lock (typeof(ExcelConnector))
            {
                //On récupère la première row.
                //Si la première row et la channe et la dernière col on suppose que les champs sont vides.
                //On renvoi faux dans ce cas.
                try
                {
                    var t = workSheet.ExportDataTable(0, 0, 1, workSheet.LastCol + 1, true);
                    if (t != null)
                        return new DataResultService<bool>(true, 200);
                    return new DataResultService<bool>(false, 200);
                }
                catch (Exception ex)
                {
                    return new DataResultService<bool>(false, 500, ex.Message, ex);
                }
            }
        }
        /// <summary>
        /// Reads the file into a new workbook, choosing the reader and writing setting.Format from
        /// the upper-cased extension; a password is passed only when it is non-empty. The setting
        /// object is modified in place, so the connector's own setting sees the new Format and
        /// RowsCount. On any exception the workbook is disposed and a status 500 result with null
        /// data is returned.
        /// </summary>
        private static IDataResult<WorkBook> NewExcelWorksheet(String filename, string pswd, SettingConnectorExcel setting)
        {
            //NewThread : Voir aussi ITCExcelImport
            CultureInfo oldculture = Thread.CurrentThread.CurrentCulture;

            WorkBook workBook = new WorkBook();
            try
            {
                switch (Path.GetExtension(filename).ToUpper())
                {
                    case ExcelConnector.STR_XLS:
                        setting.Format = ExcelFormat.Xls;
                        if (String.IsNullOrEmpty(pswd))
                            workBook.read(filename);
                        else
                            workBook.read(filename, pswd);
                        break;
                    case ExcelConnector.STR_XLSX:
                        setting.Format = ExcelFormat.Xlsx;
                        if (String.IsNullOrEmpty(pswd))
                            workBook.readXLSX(filename);
                        else
                            workBook.readXLSX(filename, pswd);
                        break;
                    case ExcelConnector.STR_CSV:
                    case ExcelConnector.STR_TXT:
                        setting.Format = ExcelFormat.Csv;
                        // Only the first character of FieldsSeparator is used. An empty separator
                        // string throws here, which ends in the status 500 result below.
                        workBook.CSVSeparator = setting.FieldsSeparator[0];
                        var dataTable = CsvReader.LoadFile(filename, workBook.CSVSeparator, false);
                        setting.RowsCount = dataTable.Rows.Count; //Count sur la DataTable pour le fichier CSV

                        // For example, with 500 lines and MinimumRows 20, RowsCount becomes 500
                        // but only the first 20 rows reach the workbook, and therefore Count. With
                        // MinimumRows 0 all 500 rows are imported.
                        workBook.ImportDataTable(dataTable, false, 0, 0, (setting.MinimumRows == 0 ? dataTable.Rows.Count : setting.MinimumRows), dataTable.Columns.Count);
                        break;
                    // Other extensions return an empty workbook with setting.Format left as it
                    // was, and no error is reported.
                    default:
                        break;
                }
                return new DataResultService<SmartXLS.WorkBook>(workBook);
            }
            catch (Exception exc)
            {
                workBook.Dispose();
                workBook = null;
                return new DataResultService<SmartXLS.WorkBook>(null, 500, exc.Message, exc);
            }
            finally
            {
            }
        }
        #region ctor

        internal ExcelConnector() { }
        /// <summary>
        /// LastRow is the zero-based index of the last used row, so LastRow 9 gives 10, header
        /// included. A Format other than Csv, Xls or Xlsx throws OxTechnicalException carrying the
        /// format name.
        /// </summary>
        private static int GetCount(ISettingConnectorExcel setting, WorkBook excelWorKBook)
        {
            switch (setting.Format)
            {
                case ExcelFormat.Csv:
                    return excelWorKBook.LastRow + 1;
                case ExcelFormat.Xls:
                case ExcelFormat.Xlsx:
                    return excelWorKBook.LastRow +1;
                default:
                    throw new OxTechnicalException(setting.Format.ToString());
            }

        }

        /// <summary>
        /// Set once the configured replacements have been applied to the current CSV workbook, so
        /// getRawData runs them only once per load; Reload clears it.
        /// </summary>
        private bool escaped = false;  
        /// <summary>
        /// An opening error ends construction early, with result holding the error and both
        /// workbook and the sheet collection left null; nothing is thrown. Otherwise each sheet is
        /// selected in turn to test its LastRow, which leaves the workbook on the last sheet until
        /// it is reset below.
        /// </summary>
        internal ExcelConnector(string fileName, string pswd, SettingConnectorExcel setting)
        {
            this.setting = setting;
            this.fileName = fileName;
            this.pswd = pswd;

            var r = NewExcelWorksheet(fileName, pswd, setting);
            result = new ResultService();
            result.SetResult(r);
            if (result.IsError)
                return;

            this.workbook = r.Data;

            if (!result.IsError)
            {
                //Récupère le nb de worksheet du workbook.
                if (workbook.NumSheets > 0)
                {
                    this.workSheetNameCollection = new Dictionary<String, int>(workbook.NumSheets);
                    int firstSheetWithContent = -1;

                    for (int i = 0; i < workbook.NumSheets; i++)
                    {
                        // Each sheet has to be selected because LastRow reports only the current
                        // sheet.
                        workbook.Sheet = i;

                        //WorkSheet avec du contenu : On ajoute la WorkSheet dans la collection
                        if (workbook.LastRow > -1)
                        {
                            workSheetNameCollection.Add(workbook.getSheetName(i), i);
                            if (firstSheetWithContent < 0)
                                firstSheetWithContent = i;
                        }
                    }

                    //Reset de workbook.Sheet : 
                    workbook.Sheet = firstSheetWithContent < 0 ? 0 : firstSheetWithContent;

                    //Affectation de la preemière WorkSheet avec contenu
                    if (workSheetNameCollection.Keys.Count > 0)
                    {
                        //Affectation du count de la première WorkSheet
                        this.count = GetCount(setting, this.workbook);
                        // firstSheetWithContent is non-negative here, because the collection is
                        // non-empty only when some sheet had content.
                        this.workSheetName = workbook.getSheetName(firstSheetWithContent);

                        //Vérifie si GetColumnName peut être appliqué.
                        var res = GetCanUsedGetNameColumn(this.workbook);
                        if (res.IsError)
                            result.SetResult(res);
                        this.canUsedGetNameColumn = res.Data;
                    }
                    else
                    {
                        //Cas ou bien le fichier est vide
                        count = 0;
                    }
                }
                // An empty file, or a workbook reporting no sheets, is flagged with status 300 and
                // the NoRows message, while construction still completes.
                if (count == 0)
                {
                    ((ResultService)result).StatusCode = 300;
                    ((ResultService)result).AppendLine(SR.ExcelConnector_NoRows);
                }
            }
            else
            {
                count = 0;
            }
        }

        public override ISchemaEntity LoadSchema(string fileName)
        {
            return ConnectorHelper.LoadSchema<ExcelConnector>(fileName);
        }

        public override ISchemaEntity LoadSchema(byte[] bytes)
        {
            return ConnectorHelper.LoadSchema<ExcelConnector>(bytes);
        }

        public override ISchemaEntity LoadSchema(System.IO.Stream stream, bool leaveToOpen)
        {
            return ConnectorHelper.LoadSchema<ExcelConnector>(stream, leaveToOpen);
        }

        /// <summary>
        /// Génère un schéma
        /// IConnectorHelper helper = new [MyHelper]()
        /// helper.GetSchemaEntity(this.GetDataTable());
        /// </summary>
        /// <returns></returns>
        public ISchemaEntity GetSchemaEntity<T>(DataTable table) where T : IEntity
        {
            // The schema receives this connector's setting only when it was built without error.
            var schema = ConnectorHelper.GetSchemaEntity<ExcelConnector>(typeof(T), table, setting.FormulaNumberFormat);
            if (!schema.IsError)
            {
                schema.Setting = this.setting;
            }
            return schema;
        }

        public override ISchemaEntity GetSchemaEntity<T>()
        {
            var schema = ConnectorHelper.GetSchemaEntity<ExcelConnector>(typeof(T), null, setting.FormulaNumberFormat);
            if (!schema.IsError)
            {
                schema.Setting = this.setting;
            }
            return schema;
        }

        public DataTableEntity GetDataTableEntity<T>()
            where T : IEntity
        {
            // Reads the whole selected sheet first, so the header handling in GetDataTable applies
            // before the rows are converted.
            return GetDataTableEntity<T>(GetDataTable());
        }

        public DataTableEntity GetDataTableEntity<T>(DataTable dataTable)
            where T : IEntity
        {
            return DataTableEntity.NewDataTableEntity<ExcelConnector, T>(dataTable, setting.FormulaNumberFormat);
        }

        public override DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity)
        {
            if (schemaEntity == null)
                throw new OxArgumentNullException(STR_SchemaEntity);
            // Only a schema built for this exact runtime connector type is accepted. Any other
            // schema throws OxTechnicalException before data is read.
            if (schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
                throw new OxTechnicalException();

            var dataTable = GetDataTable();
            return DataTableEntity.NewDataTableEntity<ExcelConnector>(schemaEntity, dataTable);
        }

        /// <summary>
        /// Return the entire count of rows of workbook after import.
        /// ( this is the ultim row )
        /// ( 1 row = 1 data )
        /// To obtain the count of row without column name
        /// Use  "count - 1"
        /// </summary>
        public int Count
        {
            get { return count; }
        }

        #endregion ctor

        #region Get DataTableEntity

        /// <summary>
        ///WorkSheet.GetDataTable(1,10) 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public DataTableEntity GetPartialDataTableEntity<T>()
            where T : IEntity
        {
            DataTable dataTable = GetPartialDataTable();

            return DataTableEntity.NewDataTableEntity<ExcelConnector, T>(dataTable, setting.FormulaNumberFormat);
        }

        /// <summary>
        /// Without a schema, the entity is built from the first rows only. With a schema, T must be
        /// supported by it; otherwise OxArgumentNullException is thrown.
        /// </summary>
        public override DataTableEntity GetPartialDataTableEntity<T>(ISchemaEntity schemaEntity)
        {
            DataTableEntity dataTableEntity;

            if (schemaEntity == null)
            {
                dataTableEntity = GetPartialDataTableEntity<T>();
            }
            else
            {
                if (!schemaEntity.IsEntitySupported(typeof(T)))
                    throw new OxArgumentNullException(STR_EntitySupportedNotSupported);

                dataTableEntity = GetPartialDataTableEntity(schemaEntity);
            }

            return dataTableEntity;
        }

        /// <summary>
        /// Uses the same dispatch as the partial overload, but over rows row to endRow, whose
        /// limits GetDataTable enforces.
        /// </summary>
        public override DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow)
        {
            DataTableEntity dataTableEntity;

            if (schemaEntity == null)
            {
                dataTableEntity = GetDataTableEntity<T>(row, endRow);
            }
            else
            {
                if (!schemaEntity.IsEntitySupported(typeof(T)))
                    throw new OxArgumentNullException(STR_EntitySupportedNotSupported);

                dataTableEntity = GetDataTableEntity(schemaEntity, row, endRow);
            }

            return dataTableEntity;
        }

        public DataTableEntity GetDataTableEntity<T>(int row, int endRow)
            where T : IEntity
        {
            DataTable dataTable = GetDataTable(row, endRow);

            return DataTableEntity.NewDataTableEntity<ExcelConnector, T>(dataTable, setting.FormulaNumberFormat);
        }
        /// <summary>
        /// Runs the same checks as the overload without option; option is passed on to the entity
        /// construction.
        /// </summary>
        public DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity, int row, int endRow, OxConnectorEntity.LoadMappingOption option)
        {
            if (schemaEntity == null)
                throw new OxArgumentNullException(STR_SchemaEntity);
            if (schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
                throw new OxTechnicalException();

            DataTable dataTable = GetDataTable(row, endRow);
            return DataTableEntity.NewDataTableEntity<ExcelConnector>(schemaEntity, dataTable, option);
        }

        public override DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow, OxConnectorEntity.LoadMappingOption option)
        {
            DataTableEntity dataTableEntity;

            if (schemaEntity == null)
            {
                dataTableEntity = GetDataTableEntity<T>(row, endRow);
            }
            else
            {
                if (!schemaEntity.IsEntitySupported(typeof(T)))
                    throw new OxArgumentNullException(STR_EntitySupportedNotSupported);

                dataTableEntity = GetDataTableEntity(schemaEntity, row, endRow, option);
            }

            return dataTableEntity;
        }

        public override DataTableEntity GetPartialDataTableEntity(ISchemaEntity schemaEntity)
        {
            if (schemaEntity == null)
                throw new OxArgumentNullException(STR_SchemaEntity);
            if (schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
                throw new OxTechnicalException();

            DataTable dataTable = GetPartialDataTable();

            return DataTableEntity.NewDataTableEntity<ExcelConnector>(schemaEntity, dataTable);
        }

        public override DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity, int row, int endRow)
        {
            if (schemaEntity == null)
                throw new OxArgumentNullException(STR_SchemaEntity);
            if (schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
                throw new OxTechnicalException();

            DataTable dataTable = GetDataTable(row, endRow);
            return DataTableEntity.NewDataTableEntity<ExcelConnector>(schemaEntity, dataTable);
        }
        #endregion Get DataTableEntity

        #region GetDataTable

        /// <summary>
        /// Requests at most cst_MaxPartialRow rows from the top, header included: count 25 asks for
        /// rows 1 to 10, and count 4 for rows 1 to 4. When row 0 becomes the column names it is
        /// removed, so 10 requested rows yield 9 data rows. Returns null for an empty sheet and
        /// throws ExcelConnectorException when the connector is in error.
        /// </summary>
        public DataTable GetPartialDataTable()
        {
            if (!this.IsError)
            {
                if (this.count > 0)
                {
                    return GetDataTable(1, count >= cst_MaxPartialRow ? cst_MaxPartialRow : count);
                }
                else
                    return null;
            }
            else
            {
                throw new ExcelConnectorException(STRUtils.Format(SR.GetDataTable_Error, "\r\n" + result.ErrorDetails));

            }
        }

        /// <summary>
        /// Accepts only ranges starting at row 1. A row above 1 throws ITCNotImplementedException,
        /// while a row below 1, or an endRow below row or above count, throws
        /// OxIndexOutOfRangeException. The 1-based row becomes the 0-based first row for
        /// getRawData, and endRow is passed as the number of rows, which lines up because row is
        /// always 1. For example, GetDataTable(1, 10) exports rows 0 to 9 across LastCol + 1
        /// columns.
        /// </summary>
        public DataTable GetDataTable(int row, int endRow)
        {
            if (!this.IsError)
            {
                if (count > 0)
                {
                    if (row > 1)
                        throw new ITCNotImplementedException();
                    if (endRow < row)
                    {
                        throw new OxIndexOutOfRangeException(endRow + " > " + row);
                    }
                    if (row < 1)
                    {
                        throw new OxIndexOutOfRangeException(row + "");
                    }
                    if (endRow > count)
                    {
                        throw new OxIndexOutOfRangeException(endRow + " > " + count);
                    }

                    // The first row is used for names only when the setting asks for it and the
                    // probe on the current sheet succeeded.
                    var getColumnName = setting.GetColumnName && canUsedGetNameColumn;

                    try
                    {
                        return RenameColHeader(new RenameColHeaderArgs(getRawData(row - 1, 0, endRow, workbook.LastCol + 1, false), getColumnName),
                            setting.Format==ExcelFormat.Csv);
                    }
                    catch (Exception exc)
                    {
                        // The failure surfaces as a plain Exception carrying only the original
                        // message; the original exception type and inner exception are not kept.
                        throw new Exception(exc.Message);
                    }
                }
                else
                    return null;
            }
            else
            {
                throw new ExcelConnectorException(STRUtils.Format(SR.GetDataTable_Error, "\r\n" + result.ErrorDetails));
            }
        }

        /// <summary>
        /// Exports every row from 0 through LastRow, reading LastRow from the workbook at call time
        /// rather than from count.
        /// </summary>
        public DataTable GetDataTable()
        {
            if (!this.IsError)
            {
                if (count > 0)
                {
                    var getColumnName = setting.GetColumnName && canUsedGetNameColumn;
                    return RenameColHeader(new RenameColHeaderArgs(getRawData(0, 0, workbook.LastRow + 1, workbook.LastCol + 1, false), getColumnName), setting.Format == ExcelFormat.Csv);
                }
                else
                    return null;
            }
            else
            {
                throw new ExcelConnectorException(STRUtils.Format(SR.GetDataTable_Error, "\r\n" + result.ErrorDetails));
            }
        }

        #endregion GetDataTable

        /// <summary>
        /// Pairs the exported table with the column-name decision that RenameColHeader acts on.
        /// </summary>
        struct RenameColHeaderArgs
        {
            DataTable _Flux;
            bool _GetColumnName;

            public RenameColHeaderArgs(DataTable flux, bool getColumnName)
            {
                _Flux = flux;
                _GetColumnName = getColumnName;
            }

            public DataTable Flux
            {
                get { return _Flux; }
            }

            public bool GetColumnName
            {
                get { return _GetColumnName; }
            }
        }


        /// <summary>
        /// Exporte les valeurs : retourne une DataTable avec la valeur des formules.
        /// </summary>
        /// <param name="firstRow">premiere ligne à exporter</param>
        /// <param name="firstCol">premiere colonne à exporter</param>
        /// <param name="maxRows">nb max de lignes à exporter</param>
        /// <param name="maxCols">nb max de colonnes à exporter</param>
        /// <param name="headerInFirstRow">indique si la première ligne contient l'entête</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        internal DataTable getRawData(int firstRow, int firstCol, int maxRows, int maxCols, Boolean headerInFirstRow)
        {
            //ITC-9412 - cannot use "," in column in csv
            //Replace %2C by "," then that : string.Replace("%2C", STRUtils.AssembleWithDelimiter(",",WinConstante....._DelimiterMultipleValues)
            //ITC-14812 - passage de , en - en caractère invisible pour le remplacement
            if (setting.Format == ExcelFormat.Csv && !escaped)
            {
                // For CSV data only, each Search/Replace pair from the ReplacementConfigSection of
                // the application configuration is applied to the whole workbook before the first
                // export.
                ReplacementConfigSection section = (ReplacementConfigSection)ConfigurationManager.GetSection("ReplacementConfigSection");

                if (section != null)
                {
                    ReplacementElement[] collection = new ReplacementElement[section.Elements.Count];
                    section.Elements.CopyTo(collection, 0);
                    foreach (ReplacementElement element in collection)
                        workbook.replace(element.Search, element.Replace);
                }

                // Set even when the section is absent, so the configuration is looked up at most
                // once per load.
                escaped = true;
            }

            DataTable getRawData;
            try
            {
                getRawData = workbook.ExportDataTable(firstRow, firstCol, maxRows, maxCols, headerInFirstRow, false);
            }
            catch (Exception e)
            {
                // Export failures are rethrown as OxArgumentNullException with the library's
                // message; GetDataTable(row, endRow) in turn wraps that in a plain Exception.
                throw new OxArgumentNullException(e.Message);
            }
            finally
            {
            }
            return getRawData;
        }
        #region Save

        /// <summary>
        /// Overwrites the schema's Setting with this connector's setting before saving, so the
        /// output follows the opened file's setting, including the Format taken from its extension.
        /// </summary>
        public byte[] SaveAs(ISchemaEntity schemaEntity)
        {
            if (schemaEntity == null)
                throw new OxArgumentNullException(STR_SchemaEntity);
            if (schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
                throw new OxTechnicalException();

            schemaEntity.Setting = setting;
            return schemaEntity.SaveAs();
        }

        public override void SaveAs(ISchemaEntity schemaEntity, Stream stream)
        {
            if (schemaEntity == null)
                throw new OxArgumentNullException(STR_SchemaEntity);
            if (schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
                throw new OxTechnicalException();

            schemaEntity.Setting = setting;
            schemaEntity.SaveAs(stream);
        }

        public override void SaveAs(ISchemaEntity schemaEntity, Stream stream, bool leaveToOpen)
        {
            if (schemaEntity == null)
                throw new OxArgumentNullException(STR_SchemaEntity);
            if (schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
                throw new OxTechnicalException();

            schemaEntity.Setting = setting;
            schemaEntity.SaveAs(stream, leaveToOpen);
        }

        /// <summary>
        /// Runs the same checks and setting assignment as the other SaveAs overloads, then saves to
        /// the named file.
        /// </summary>
        public override void SaveAs(ISchemaEntity schemaEntity, String fileName)
        {
            if (schemaEntity == null)
                throw new OxArgumentNullException(STR_SchemaEntity);
            if (schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
                throw new OxTechnicalException();

            schemaEntity.Setting = setting;
            schemaEntity.SaveAs(fileName);
        }
        #endregion Save

        #region ExcelConnectorHelper
        /// <summary>
        /// Reopens the same file under a lock on this instance. It disposes the old workbook,
        /// rebuilds it with NewExcelWorksheet, which rewrites setting.Format and, for CSV,
        /// setting.RowsCount, and replaces result. count and workSheetNameCollection keep their
        /// earlier values. If reopening fails, workbook stays null and result holds the error.
        /// </summary>
        public void Reload()
        {
            lock (this)
            {
                if (workbook != null)
                    workbook.Dispose();
                workbook = null;
                var r = NewExcelWorksheet(fileName, pswd, setting);
                result = new ResultService();
                result.SetResult(r);                

                //reinit
                escaped = false;

                if (!r.IsError)
                {
                    this.workbook = r.Data;
                    // The previous sheet is reselected by its stored index. workSheetName is null
                    // when construction found no sheet with content, and the collection is null
                    // when opening failed or there were no sheets.
                    if (workSheetName != null && workSheetNameCollection != null)
                        workbook.Sheet = workSheetNameCollection[workSheetName];
                    var res = GetCanUsedGetNameColumn(this.workbook);
                    if (res.IsError)
                        result.SetResult(res);

                    this.canUsedGetNameColumn = res.Data;
                }
            }
        }

        #endregion ExcelConnectorHelper

        public override ISettingConnector NewSetting()
        {
            return new SettingConnectorExcel();
        }


        /// <summary>
        /// Row pour le Nombre de Data utilisée dans le calcul de blocs en READER.
        /// Attention, le nb de DataRow n'est pas le nb de ligne du fichier en entrée.
        /// (Le setting transmis en paramètre est à partir du schéma).
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        public int DataRowCount(SettingConnectorExcel setting)
        {
            // Uses setting.RowsCount only when both MinimumRows and RowsCount are non-zero, as
            // after a CSV load with a row limit; otherwise it uses this connector's Count. The
            // setting argument, not the field, drives this choice, and one is subtracted when the
            // first row holds column names. Examples: with GetColumnName true, MinimumRows 20 and
            // RowsCount 500 give 499, and MinimumRows 0 with Count 500 also gives 499; with
            // GetColumnName false, both cases give 500.
            return setting.GetColumnName ?
                //Avec colname et valeur à rows
                !(setting.MinimumRows == 0 || setting.RowsCount == 0) ? setting.RowsCount - 1 : Count - 1
                //Sans colname Avec valeur à rows
                : !(setting.MinimumRows == 0 || setting.RowsCount == 0) ? setting.RowsCount : Count;
        }
    }

    #region Exception

    /// <summary>
    /// Thrown by the GetDataTable methods when the connector is in error; the protected constructor
    /// supports serialization.
    /// </summary>
    [Serializable]
    public class ExcelConnectorException : OxTechnicalException
    {
        public ExcelConnectorException() { }
        public ExcelConnectorException(string message) : base(message) { }
        public ExcelConnectorException(string message, Exception inner) : base(message, inner) { }
        protected ExcelConnectorException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }


    #endregion Exception
}
