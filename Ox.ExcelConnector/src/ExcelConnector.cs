/*
 * Opens a spreadsheet or delimited text file, chooses a non-empty sheet and returns its cells as
 * DataTables or as DataTableEntity objects built from a schema. The constructor loads the
 * workbook, maps sheet names to indexes, selects the first sheet that has rows, and fills count,
 * canUsedGetNameColumn and result. Every read goes through getRawData, and RenameColHeader then
 * names the columns. Read methods check the error state before reading and throw if loading
 * failed, so a failed load cannot yield data. Reload rebuilds the workbook in place, and
 * ExpliciteDispose releases it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;

using Ox.Sys.ModelException;
using OxConnectorEntity.Rules;
using OxConnectorEntity.CallBack;
using SmartXLS;
using OxConnectorEntity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Valnetia.Framework.IO;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Utils;
using OxConnectorEntity.ExportConnector;
using OxConnectorEntity.Helpers;
using Ox.ExcelConnector.Helpers;
using Ox.ExcelConnector.Resources;
using Ox.ExcelConnector.ConfigSection;

namespace Ox.ExcelConnector
{
	/// <summary>
	/// These attributes attach the collaborating types by Type: export converter, setting class,
	/// sorter, data-row callback proxy, filter provider and data converter.
	/// </summary>
	[OxExportFormatConnector(typeof(OxExportFormatConnector))]
	[SettingConnectorInfos(typeof(SettingConnectorExcel))]
	[CallbackSorterHandler(typeof(CallbackSortByComparator))]
	[CallBackDataRowProxy(typeof(ExcelCallBackDataRowProxy))]
    [FilterMemberEntityProvider(typeof(StaticExcelFilterMemberEntityProvider))]
    [OxConnectorDataConverter(typeof(ExcelConnectorDataConverter))]
	class ExcelConnector : AbstractValnetiaConector, IExcelConnector
	{
		#region [....] Inner Struct .........................

		/// <summary>
		/// Carries the exported table together with the flag that says whether its first row holds
		/// the header text.
		/// </summary>
		private struct RenameColHeaderArgs
		{
			private System.Data.DataTable _Flux;
			private bool _GetColumnName;

			public RenameColHeaderArgs(
				System.Data.DataTable flux,
				bool getColumnName)
			{
				this._Flux = flux;
				this._GetColumnName = getColumnName;
			}

			#region [....] Public Members .......................

			public System.Data.DataTable Flux
			{
				get
				{
					return this._Flux;
				}
			}

			public bool GetColumnName
			{
				get
				{
					return this._GetColumnName;
				}
			}

			#endregion
		}

		#endregion

		/// <summary>
		/// Names the columns in place and returns the same table. In header mode, each column takes
		/// the text of the first row's cell, and that row is then removed. Otherwise, each column
		/// is named from the resource format applied to its default name with "Column" stripped
		/// out, so "Column3" feeds "3" into the format. Nothing changes when the table is null or
		/// has no rows. The isCSV argument is not read.
		/// </summary>
		static System.Data.DataTable RenameColHeader(
			RenameColHeaderArgs renameColHeaderArgs,
			bool isCSV)
		{
			if (renameColHeaderArgs.GetColumnName &&
				renameColHeaderArgs.Flux != null &&
				renameColHeaderArgs.Flux.Rows.Count > 0)
			{
				foreach (DataColumn column in renameColHeaderArgs.Flux.Columns)
				{
					object o = renameColHeaderArgs.Flux.Rows[0][column];

					// An empty header cell falls back to the same generated name that non-header
					// mode would produce.
					if (DBUtils.IsNullOrDBNull(o))
					{
						o = STRUtils.Format(
							SR.ExcelConnector_ColNameHeader,
							STRUtils.StringReplace(column.ColumnName, "Column", string.Empty, IxdeNia.Sys.Utils.Classes.TTypeReplace.TypeReplaceAll));
					}

					string s = o.ToString();

					// A cell that is present but blank or whitespace also falls back, because such
					// text is not a usable column name.
					if (STRUtils.IsNullOrWhiteSpace(s))
					{
						s = STRUtils.Format(
							SR.ExcelConnector_ColNameHeader,
							STRUtils.StringReplace(column.ColumnName, "Column", string.Empty, IxdeNia.Sys.Utils.Classes.TTypeReplace.TypeReplaceAll));
					}

					// DataColumnCollection requires unique names. Two header cells with the same
					// text get a numeric suffix on the later one.
					string baseName = s;
					// Worked example: headers "Name", "Name", "Name". The second column tries
					// "Name2". The third tries "Name2", finds it taken, and ends with "Name3". The
					// reference check keeps a column that already holds the name from counting as
					// a clash with itself.
					for (int n = 2; renameColHeaderArgs.Flux.Columns.Contains(s) && renameColHeaderArgs.Flux.Columns[s] != column; n++)
					{
						s = baseName + n.ToString();
					}

					column.ColumnName = s;
					column.Caption = column.ColumnName;
				}

				// I delete the first row of your dataset since a column is the header
				renameColHeaderArgs.Flux.Rows.RemoveAt(0);
			}
			else if (renameColHeaderArgs.Flux != null &&
				renameColHeaderArgs.Flux.Rows.Count > 0)
			{
				foreach (DataColumn column in renameColHeaderArgs.Flux.Columns)
				{
					column.ColumnName = STRUtils.Format(
						SR.ExcelConnector_ColNameHeader,
						STRUtils.StringReplace(column.ColumnName, "Column", string.Empty, IxdeNia.Sys.Utils.Classes.TTypeReplace.TypeReplaceAll));
					column.Caption = column.ColumnName;
				}
			}

			return renameColHeaderArgs.Flux;
		}

		/// <summary>
		/// Tests whether the current sheet's first row can be exported as a header row. A non-null
		/// table gives true with code 200. An exception gives false with code 500 and the message,
		/// which the caller stores in its result. The export runs under a lock on the connector
		/// type, so the test runs for only one caller at a time across all instances.
		/// </summary>
		internal static IDataResult<bool> GetCanUsedGetNameColumn(SmartXLS.WorkBook workSheet)
		{
			lock (typeof(ExcelConnector))
			{
				try
				{
					// Exports only the first row, as a header, over every used column. LastCol is
					// zero-based, so one is added to get the column count.
					DataTable tmp = workSheet.ExportDataTable(0, 0, 1, workSheet.LastCol + 1, true);

					if (tmp != null)
					{
						return new DataResultService<bool>(true, 200);
					}
					else
					{
						return new DataResultService<bool>(false, 200);
					}
				}
				catch (Exception ex)
				{
					return new DataResultService<bool>(false, 500, ex.Message, ex);
				}
			}
		}

		#region [....] Constants ............................

		const string cst_FieldsSeparator_Coma = ",";
		const string cst_FieldsSeparator_SemiColumn = ";";

		const string STR_Error = "{0} \"{1}\"";
		const string STR_SchemaEntity = "schemaEntity";
		const string STR_EntitySupportedNotSupported = "EntitySupported not Supported";
		const string STR_Column = "Column";

		const string STR_CSV = ".CSV";
		const string STR_TXT = ".TXT";
		const string STR_XLSX = ".XLSX";
		const string STR_XLS = ".XLS";

		#endregion

		#region [....] Private Members ......................

		/// <summary>
		/// The loaded workbook. It is null after a failed load, after ExpliciteDispose, and during
		/// Reload until the new one is set.
		/// </summary>
		private WorkBook workbook;

		private SettingConnectorExcel setting;

		/// <summary>
		/// Collects the load outcome and later errors. The parameterless constructor leaves it
		/// null, which is why the WorkSheetName setter creates it on demand.
		/// </summary>
		private IResult result;

		/// <summary>
		/// Rows on the selected sheet (LastRow + 1), header row included. It is set at construction
		/// and by the WorkSheetName setter.
		/// </summary>
		private int count = 0;
		/// <summary>
		/// Maps the name of each sheet that holds at least one row to its index. It stays null if
		/// the load fails or the workbook has no sheets.
		/// </summary>
		private Dictionary<string, int> workSheetNameCollection;
		private string workSheetName;
		private bool canUsedGetNameColumn;

		private string fileName;
		private string pswd;

		/// <summary>
		/// Becomes true once the configured text replacements have been applied to a delimited
		/// file, so they run only once per loaded workbook.
		/// </summary>
		private bool escaped;

		#endregion

		#region [....] Constants ............................

		/// <summary>
		/// Upper bound on the rows GetPartialDataTable reads for a preview, header row included.
		/// </summary>
		const int cst_MaxPartialRow = 10;

		#endregion

		#region [....] Private Static Methods ...............

		/// <summary>
		/// Builds a workbook from the file's extension and writes the detected format into the
		/// shared setting, which later code uses to pick paths. The extension match ignores case
		/// because it is uppercased first. Any other extension matches no case, so an empty
		/// workbook comes back as a success and the format is left unchanged. On an exception, the
		/// partly built workbook is disposed and the result carries code 500 with a null workbook.
		/// </summary>
		private static IDataResult<WorkBook> NewExcelWorksheet(
			string filename,
			string pswd,
			SettingConnectorExcel setting)
		{
			WorkBook workBook = new WorkBook();

			try
			{
				string extension = System.IO.Path.GetExtension(filename).ToUpper();
				switch (extension)
				{
					case STR_XLS:
						setting.Format = ExcelFormat.Xls;
						workBook.read(filename);
						break;
					case STR_XLSX:
						setting.Format = ExcelFormat.Xlsx;
						workBook.readXLSX(filename);
						break;
					case STR_CSV:
					case STR_TXT:
						setting.Format = ExcelFormat.Csv;
						// Only the first character of FieldsSeparator is used as the delimiter.
						workBook.CSVSeparator = setting.FieldsSeparator[0];
						// Delimited files are parsed into a table first and then copied into the
						// workbook, so reads go through the same workbook path for every format.
						DataTable tab = CsvReader.LoadFile(filename, workBook.CSVSeparator, false);
						// RowsCount keeps the full parsed row count even when fewer rows are
						// imported. DataRowCount relies on this value.
						setting.RowsCount = tab.Rows.Count;
						// The number of rows imported is MinimumRows, or every row when
						// MinimumRows is 0. For example, 500 parsed rows with MinimumRows 20
						// import 20 rows while RowsCount stays 500.
						workBook.ImportDataTable(
							tab,
							false,
							0,
							0,
							setting.MinimumRows == 0 ? tab.Rows.Count : setting.MinimumRows,
							tab.Columns.Count);
						break;
				}

				return new DataResultService<WorkBook>(workBook);
			}
			catch (Exception ex)
			{
				workBook.Dispose();
				workBook = null;
				return new DataResultService<WorkBook>(null, 500, ex.Message, ex);
			}
		}

		#endregion

		#region [....] Public Properties ....................

		public string FileName
		{
			get
			{
				return this.fileName;
			}
		}

		public bool CanUsedGetNameColumn
		{
			get
			{
				return this.canUsedGetNameColumn;
			}
		}

		public ExcelFormat Format
		{
			get
			{
				return this.setting.Format;
			}
		}

		/// <summary>
		/// Setting a name that is not in the sheet map is silently ignored. A known name switches
		/// the active sheet and recomputes count and the header check for that sheet.
		/// </summary>
		public String WorkSheetName
		{
			get
			{
				return this.workSheetName;
			}
			set
			{
				if (this.workSheetNameCollection.ContainsKey(value))
				{
					this.workSheetName = value;
					this.workbook.Sheet = this.workSheetNameCollection[this.workSheetName];
					this.count = GetCount(this.setting, this.workbook);

					IDataResult<bool> idrCanUsedColNameHeader = GetCanUsedGetNameColumn(this.workbook);
					if (idrCanUsedColNameHeader.IsError)
					{
						if (this.result == null)
						{
							this.result = new ResultService();
						}

						// A failed header check is recorded, but the selection still goes ahead
						// with canUsedGetNameColumn false.
						this.result.SetResult(idrCanUsedColNameHeader);
					}

					this.canUsedGetNameColumn = idrCanUsedColNameHeader.Data;
				}
			}
		}

		/// <summary>
		/// Récupère la liste des worksheet associés au fichier excel
		/// </summary>
		public string[] WorkSheetNameCollection
		{
			get
			{
				// Returns a fresh array of the mapped sheet names. Only sheets that had rows at
				// load time appear.
				return CollectionUtils.CopyToArray<string>((ICollection)this.workSheetNameCollection.Keys);
			}
		}

		/// <summary>
		/// Récupère le nombre des worksheet associés au fichier excel
		/// </summary>
		public int CountWorkSheet
		{
			get
			{
				return this.workSheetNameCollection.Count;
			}
		}

		public override ISettingConnector Setting
		{
			get
			{
				return this.setting;
			}
			set
			{
				this.setting = (SettingConnectorExcel)value;
			}
		}

		public override IResult Result
		{
			get
			{
				return result;
			}
		}

		#endregion

		#region [....] Private Methods ......................

		/// <summary>
		/// Disposes the workbook and clears the field. The finally block makes sure the base
		/// disposal runs even if that disposal throws.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			try
			{
				if (this.workbook != null)
				{
					this.workbook.Dispose();
					this.workbook = null;
				}
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		#endregion

		#region [....] Constructor ..........................

		internal ExcelConnector()
		{
		}

		/// <summary>
		/// Row count of the active sheet. LastRow is zero-based, so a sheet whose last used row
		/// index is 49 gives 50. A format outside the three known ones throws with the format's
		/// name.
		/// </summary>
		static int GetCount(ISettingConnecteurExcel setting, WorkBook excelWorKBook)
		{
			switch (setting.Format)
			{
				case ExcelFormat.Xls:
				case ExcelFormat.Xlsx:
					return excelWorKBook.LastRow + 1;
				case ExcelFormat.Csv:
					return excelWorKBook.LastRow + 1;
				default:
					throw new OxTechnicalException(setting.Format.ToString());
			}
		}

		/// <summary>
		/// Get a new file excel
		/// </summary>
		/// <param name="fileName">Path of a file excel</param>
		internal ExcelConnector(string fileName, string pswd, SettingConnectorExcel setting)
		{
			this.setting = setting;

			this.fileName = fileName;
			this.pswd = pswd;

			// The password is passed through, but reading here goes only by the file extension.
			IDataResult<WorkBook> idrWorkBook = NewExcelWorksheet(fileName, pswd, setting);

			this.result = new ResultService();
			this.result.SetResult(idrWorkBook);

			// After a failed load, workbook and the sheet map stay null and count stays 0. Every
			// read then throws from its error check instead of touching the workbook.
			if (this.result.IsError)
			{
				// Eviter de mettre le count à 0 puisque WorkSheet est null
				// et donc le fait d'utiliser count provoque une abomination
				return;
			}

			this.workbook = idrWorkBook.Data;

			if (!this.result.IsError)
			{
				if (this.workbook.NumSheets > 0)
				{
					this.workSheetNameCollection = new Dictionary<string, int>(this.workbook.NumSheets);
					// Each sheet is activated in turn because LastRow reports on the active sheet.
					// Sheets with LastRow -1 hold no rows and are left out of the map.
					for (int i = 0; i < this.workbook.NumSheets; i++)
					{
						this.workbook.Sheet = i;
						if (workbook.LastRow > -1)
						{
							this.workSheetNameCollection.Add(this.workbook.getSheetName(i), i);
							// The first non-empty sheet becomes the default selection.
							if (this.workSheetName == null)
							{
								this.workSheetName = this.workbook.getSheetName(i);
							}
						}
					}

					this.workbook.Sheet = 0;

					// When at least one sheet holds rows, the default sheet is activated, and
					// count and the header check are taken from it.
					if (this.workSheetNameCollection.Keys.Count > 0)
					{
						this.workbook.Sheet = this.workSheetNameCollection[this.workSheetName];
						this.count = GetCount(this.setting, this.workbook);

						IDataResult<bool> idrCanUsedColNameHeader = GetCanUsedGetNameColumn(this.workbook);
						if (idrCanUsedColNameHeader.IsError)
						{
							this.result.SetResult(idrCanUsedColNameHeader);
						}

						this.canUsedGetNameColumn = idrCanUsedColNameHeader.Data;
					}
					else
					{
						this.count = 0;
					}
				}

				// No usable rows is reported as status 300 with a message, not as an error. Reads
				// then return null because count is 0.
				if (this.count == 0)
				{
					((ResultService)(this.result)).StatusCode = 300;
					((ResultService)(this.result)).AppendLine(SR.ExcelConnector_NoRows);
				}
			}
			else
			{
				this.count = 0;
			}
		}

		#endregion

		#region [....] Public Methods .......................

		#region [....] Methods Load And Save Schema .........

		/// <summary>
		/// Charge un schéma a partir d'un fichier
		/// </summary>
		/// <param name="fileName">Nom du fichier a charger</param>
		/// <returns>Le schema entity associé au fichier chargé</returns>
		/// <exception cref="Ox.Sys.ModelException.OxArgumentNullException">Si le fichier est introuvable</exception>
		/// <exception cref="Ox.Sys.ModelException.OxTechnicalException">Si le fichier contient de mauvaises information</exception>
		public override ISchemaEntity LoadSchema(string fileName)
		{
			// Loading a schema is delegated to the shared helper, with this connector type given
			// as the owner.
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
		/// Obtient un objet schemaentity défini par la table et l'entité passée en argument
		/// </summary>
		/// <param name="table">la table source</param>
		public ISchemaEntity GetSchemaEntity<T>(DataTable table)
			where T : IEntity
		{
			// The schema is built from the entity type, the given table and the formula number
			// format. It receives this connector's setting only when building succeeded.
			ISchemaEntity schemaEntity = ConnectorHelper.GetSchemaEntity<ExcelConnector>(
				typeof(T),
				table,
				this.setting.FormulaNumberFormat);

			if (!schemaEntity.IsError)
			{
				schemaEntity.Setting = this.setting;
			}

			return schemaEntity;
		}

		/// <summary>
		/// Obtient un objet schemaentity défini par l'entité passée en argument
		/// </summary>
		public override ISchemaEntity GetSchemaEntity<T>()
		{
			ISchemaEntity schemaEntity = ConnectorHelper.GetSchemaEntity<ExcelConnector>(
				typeof(T),
				null,
				this.setting.FormulaNumberFormat);

			if (!schemaEntity.IsError)
			{
				schemaEntity.Setting = this.setting;
			}

			return schemaEntity;
		}

		#endregion

		#region [....] Methods Get DataTableEntity ..........

		public DataTableEntity GetDataTableEntity<T>()
			where T : IEntity
		{
			// Reads the whole active sheet and then builds the entity table from it. The header
			// handling from GetDataTable applies.
			return this.GetDataTableEntity<T>(this.GetDataTable());
		}

		public DataTableEntity GetDataTableEntity<T>(DataTable dataTable)
			where T : IEntity
		{
			return DataTableEntity.NewDataTableEntity<ExcelConnector, T>(
				dataTable,
				this.setting.FormulaNumberFormat);
		}

		/// <exception cref="Ox.Sys.ModelException.OxArgumentNullException"></exception>
		public override DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException(STR_SchemaEntity);
			}

			// A schema built for another connector type is refused, because the table it maps was
			// produced by that other connector's reader.
			if (schemaEntity.InformationsConnector.TypeOfConnector != GetType())
			{
				throw new OxTechnicalException();
			}

			DataTable dataTable = this.GetDataTable();
			return DataTableEntity.NewDataTableEntity<ExcelConnector>(
				schemaEntity,
				dataTable);
		}

		#region [....] Public Properties ....................

		public int Count
		{
			get
			{
				return this.count;
			}
		}

		#endregion

		public DataTableEntity GetPartialDataTableEntity<T>()
			where T : IEntity
		{
			return DataTableEntity.NewDataTableEntity<ExcelConnector, T>(
				this.GetPartialDataTable(),
				this.setting.FormulaNumberFormat);
		}

		/// <exception cref="Ox.Sys.ModelException.OxArgumentNullException"></exception>
		public override DataTableEntity GetPartialDataTableEntity<T>(ISchemaEntity schemaEntity)
		{
			// Without a schema, the table is built from the entity type alone. With one, the
			// schema must declare the entity type before it is used.
			if (schemaEntity == null)
			{
				return GetPartialDataTableEntity<T>();
			}

			if (!schemaEntity.IsEntitySupported(typeof(T)))
			{
				throw new OxArgumentNullException(STR_EntitySupportedNotSupported);
			}

			return this.GetPartialDataTableEntity(schemaEntity);
		}

		public override DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow)
		{
			if (schemaEntity == null)
			{
				return GetDataTableEntity<T>(row, endRow);
			}

			if (!schemaEntity.IsEntitySupported(typeof(T)))
			{
				throw new OxArgumentNullException(STR_EntitySupportedNotSupported);
			}

			return this.GetDataTableEntity(schemaEntity, row, endRow);
		}

		public DataTableEntity GetDataTableEntity<T>(int row, int endRow)
			where T : IEntity
		{
			return DataTableEntity.NewDataTableEntity<ExcelConnector, T>(
				this.GetDataTable(row, endRow),
				this.setting.FormulaNumberFormat);
		}

		public override DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow, LoadMappingOption option)
		{
			if (schemaEntity == null)
			{
				return GetDataTableEntity<T>(row, endRow);
			}

			if (!schemaEntity.IsEntitySupported(typeof(T)))
			{
				throw new OxArgumentNullException(STR_EntitySupportedNotSupported);
			}

			return this.GetDataTableEntity(schemaEntity, row, endRow, option);
		}

		/// <exception cref="Ox.Sys.ModelException.OxArgumentNullException"></exception>
		public DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity, int row, int endRow, LoadMappingOption option)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException(STR_SchemaEntity);
			}

			if (schemaEntity.InformationsConnector.TypeOfConnector != GetType())
			{
				throw new OxTechnicalException();
			}

			DataTable dataTable = this.GetDataTable(row, endRow);

			return DataTableEntity.NewDataTableEntity<ExcelConnector>(
				schemaEntity,
				dataTable,
				option);
		}

		public override DataTableEntity GetPartialDataTableEntity(ISchemaEntity schemaEntity)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException(STR_SchemaEntity);
			}

			if (schemaEntity.InformationsConnector.TypeOfConnector != GetType())
			{
				throw new OxTechnicalException();
			}

			DataTable dataTable = this.GetPartialDataTable();
			return DataTableEntity.NewDataTableEntity<ExcelConnector>(
				schemaEntity,
				dataTable);
		}

		public override DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity, int row, int endRow)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException(STR_SchemaEntity);
			}

			if (schemaEntity.InformationsConnector.TypeOfConnector != GetType())
			{
				throw new OxTechnicalException();
			}

			DataTable dataTable = this.GetDataTable(row, endRow);
			return DataTableEntity.NewDataTableEntity<ExcelConnector>(
				schemaEntity,
				dataTable);
		}

		#endregion

		#region [....] Methods Get DataTable ................

		/// <summary>
		/// Obtient les premières lignes du fichier excel
		/// </summary>
		/// <returns>Une DataTable</returns>
		public DataTable GetPartialDataTable()
		{
			if (base.IsError == false)
			{
				if (this.count > 0)
				{
					// Caps the preview at cst_MaxPartialRow rows. A count of 25 reads rows 1 to
					// 10, and a count of 4 reads rows 1 to 4. With header mode on, one of those
					// rows becomes the header.
					int finalRow = (this.count >= cst_MaxPartialRow) ? cst_MaxPartialRow : this.count;
					return this.GetDataTable(1, finalRow);
				}
				else
				{
					return null;
				}
			}
			else
			{
				throw new ExcelConnectorException(
					STRUtils.Format(SR.GetDataTable_Error, "\r\n" + this.result.ErrorDetails));
			}
		}

		/// <description>
		/// Récupère des données d'un fichier excel sous forme de DataTable
		/// en fonction du type de colonne
		/// </description>
		/// <param name="row">première ligne a récupérer</param>
		/// <param name="endRow">dernière ligne a récupérer</param>
		public DataTable GetDataTable(int row, int endRow)
		{
			if (base.IsError == false)
			{
				if (count > 0)
				{
					if (row > 1)
					{
						throw new IxdeNia.Sys.ITCNotImplementedException();
					}

					if (endRow < row)
					{
						throw new OxIndexOutOfRangeException(endRow.ToString() + " > " + row.ToString());
					}

					if (row < 1)
					{
						throw new OxIndexOutOfRangeException(row.ToString());
					}

					if (endRow > count)
					{
						throw new OxIndexOutOfRangeException(endRow.ToString() + " > " + count.ToString());
					}

					// The header row is used only when the setting asks for it and the header
					// export check passed on the active sheet.
					bool getNameColumn = (this.setting.GetColumnName && this.canUsedGetNameColumn);

					try
					{
						return RenameColHeader(
											new RenameColHeaderArgs(
											this.getRawData(
												// c'est -1 a cause du Excel qui commence a 0
												row - 1,
												0,
												endRow,
												this.workbook.LastCol + 1,
												false),
												getNameColumn),
											this.setting.Format == ExcelFormat.Csv);
					}
					catch (Exception e)
					{
						throw new System.Exception(e.Message);
					}
				}
				else
				{
					return null;
				}
			}
			else
			{
				throw new ExcelConnectorException(
					STRUtils.Format(SR.GetDataTable_Error, "\r\n" + this.result.ErrorDetails));
			}
		}

		/// <summary>
		/// Récupère des données d'un fichier excel sous forme de DataTable
		/// en fonction du type de colonne
		/// </summary>
		/// <returns>la DataTable en fonction du type de colonne</returns>
		public DataTable GetDataTable()
		{
			if (base.IsError == false)
			{
				if (count > 0)
				{
					bool getNameColumn = (this.setting.GetColumnName && this.canUsedGetNameColumn);
					return RenameColHeader(
							new RenameColHeaderArgs(
								this.getRawData(
									0,
									0,
									this.workbook.LastRow + 1,
									this.workbook.LastCol + 1,
									false),
								getNameColumn),
							this.setting.Format == ExcelFormat.Csv);
				}
				else
				{
					return null;
				}
			}
			else
			{
				throw new ExcelConnectorException(
					STRUtils.Format(SR.GetDataTable_Error, "\r\n" + this.result.ErrorDetails));
			}
		}

		#region [....] Friend Methods ........................

		/// <description>
		/// Exporte une plage de cellules du classeur sous forme de DataTable
		/// </description>
		/// <param name="firstRow">First Row</param>
		/// <param name="firstCol">First Col</param>
		/// <param name="maxRows">Max Rows</param>
		/// <param name="maxCols">Max Col</param>
		/// <param name="headerInFirstRow">Header in First Row</param>
		/// <returns>DataTable</returns>
		internal DataTable getRawData(int firstRow, int firstCol, int maxRows, int maxCols, bool headerInFirstRow)
		{
			if (this.setting.Format == ExcelFormat.Csv && !this.escaped)
			{
				ReplacementConfigSection replacementConfigSection = (ReplacementConfigSection)System.Configuration.ConfigurationManager.GetSection("ReplacementConfigSection");
				if (replacementConfigSection != null)
				{
					// The configuration elements are copied into an array so they can be iterated
					// as typed elements.
					ReplacementElement[] replacementElements = new ReplacementElement[replacementConfigSection.Elements.Count];

					replacementConfigSection.Elements.CopyTo(replacementElements, 0);

					foreach (ReplacementElement replacementElement in replacementElements)
					{
						this.workbook.replace(
							replacementElement.Search,
							replacementElement.Replace);
					}
				}

				escaped = true;
			}

			try
			{
				DataTable dataTable = this.workbook.ExportDataTable(firstRow, firstCol, maxRows, maxCols, headerInFirstRow, false);

				return dataTable;
			}
			catch (Exception ex)
			{
				throw new OxArgumentNullException(ex.Message);
			}
		}

		#endregion

		#endregion

		#region Méthodes liées au Save
		/// <summary>
		/// Returns the serialized bytes. Like every SaveAs overload, it first checks the schema's
		/// connector type and attaches this connector's setting, so the output follows the loaded
		/// file's format and options.
		/// </summary>
		public byte[] SaveAs(ISchemaEntity schemaEntity)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException(STR_SchemaEntity);
			}

			if (schemaEntity.InformationsConnector.TypeOfConnector != GetType())
			{
				throw new OxTechnicalException();
			}

			schemaEntity.Setting = this.setting;

			return schemaEntity.SaveAs();
		}

		public override void SaveAs(ISchemaEntity schemaEntity, System.IO.Stream stream)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException(STR_SchemaEntity);
			}

			if (schemaEntity.InformationsConnector.TypeOfConnector != GetType())
			{
				throw new OxTechnicalException();
			}

			schemaEntity.Setting = this.setting;
			schemaEntity.SaveAs(stream);
		}

		public override void SaveAs(ISchemaEntity schemaEntity, System.IO.Stream stream, bool leaveToOpen)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException(STR_SchemaEntity);
			}

			if (schemaEntity.InformationsConnector.TypeOfConnector != GetType())
			{
				throw new OxTechnicalException();
			}

			schemaEntity.Setting = this.setting;
			schemaEntity.SaveAs(stream, leaveToOpen);
		}

		public override void SaveAs(ISchemaEntity schemaEntity, string fileName)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException(STR_SchemaEntity);
			}

			if (schemaEntity.InformationsConnector.TypeOfConnector != GetType())
			{
				throw new OxTechnicalException();
			}

			schemaEntity.Setting = this.setting;
			schemaEntity.SaveAs(fileName);
		}
		#endregion

		#endregion

		#region [....] Public Methods .......................

		/// <summary>
		/// Rebuilds the workbook from the stored file name and setting under an instance lock. The
		/// sheet map from construction is reused and not rebuilt, so the selected sheet name, when
		/// construction loaded one, must still be a key in it. Count is not recomputed here.
		/// </summary>
		public void Reload()
		{
			// Locks on the instance, so concurrent Reload calls on the same connector run one at a
			// time.
			lock (this)
			{
				if (this.workbook != null)
				{
					this.workbook.Dispose();
				}
				this.workbook = null;

				IDataResult<WorkBook> idrWorkBook = NewExcelWorksheet(this.fileName, this.pswd, this.setting);

				this.result = new ResultService();
				this.result.SetResult(idrWorkBook);

				// The new workbook holds unreplaced text again, so replacements must run on its
				// next read.
				this.escaped = false;
				if (!idrWorkBook.IsError)
				{
					this.workbook = idrWorkBook.Data;

					if (this.workSheetName != null)
					{
						// The stored index of the selected sheet is reused. If the file's sheets
						// have changed since construction, the wrong sheet or a missing name can
						// result.
						this.workbook.Sheet = this.workSheetNameCollection[this.workSheetName];
					}
					IDataResult<bool> idrCanUsedColNameHeader = GetCanUsedGetNameColumn(this.workbook);
					if (idrCanUsedColNameHeader.IsError)
					{
						this.result.SetResult(idrCanUsedColNameHeader);
					}

					this.canUsedGetNameColumn = idrCanUsedColNameHeader.Data;
				}
			}
		}

		/// <summary>
		/// Créé un nouveau paramétrage de connecteur Excel
		/// </summary>
		/// <returns>Interface ISettingConnector qui pourra être caster en SettingConnectorExcel</returns>
		public override ISettingConnector NewSetting()
		{
			return new SettingConnectorExcel();
		}

		/// <summary>
		/// Retourne le nombre de data row c'est-à-dire des lignes qui ne sont pas des en-tête ni du texte en fin de csv
		/// </summary>
		/// <returns>Le nombre de data row</returns>
		public int DataRowCount(SettingConnectorExcel setting)
		{
			// Pas de ligne d'en-tête
			if (!setting.GetColumnName)
			{
				if (setting.MinimumRows == 0 || setting.RowsCount == 0)
				{
					return this.Count;
				}
				else
				{
					return setting.RowsCount;
				}
			}
			else
			{
				if (setting.MinimumRows == 0 || setting.RowsCount == 0)
				{
					return this.Count - 1;
				}
				else
				{
					return setting.RowsCount - 1;
				}
			}
		}

		#endregion
	}
}
