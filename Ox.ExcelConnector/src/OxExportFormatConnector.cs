/*
 * Exports one entity or an array of entities to a stream or to a newly created file. The four
 * formats are xls, xlsx, semicolon-separated CSV and XML, with xls declared as the default. XML
 * bypasses tables and serializes the entities themselves. The other formats first flatten the
 * entities into a DataTable through DataTableEntity; ExportFile then loads that table into a
 * SmartXLS workbook and writes the chosen format. Every public overload disposes the table in a
 * finally block, and the file overloads also open and close the file, while the stream overloads
 * leave the stream open.
 */
using System;
using System.Data;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Utils.Classes;
using System.IO;
using OxConnectorEntity.ExportConnector;
using OxConnectorEntity;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;

namespace Ox.ExcelConnector
{
	/// <summary>
	/// Export format connector.
	/// </summary>
	[Serializable]
	[ExportFormatType(OxExportFormatConnector.cst_xls, Caption = "Classeur Excel 97 - 2003 (*.xls)")]
	[ExportFormatType(OxExportFormatConnector.cst_xlsx, Caption = "Classeur Excel 2007 (*.xlsx)")]
	[ExportFormatType(OxExportFormatConnector.cst_csv, Caption = "CSV (séparateur point-virgule) (*.csv)")]
	[ExportFormatType(OxExportFormatConnector.cst_xml, Caption = "xml")]
	[DefaultExportFormatType(OxExportFormatConnector.cst_xls)]
	public sealed class OxExportFormatConnector : AbstractOxExportFormatConnector<IExcelConnector>
	{
		#region Const

		/// <summary>
		/// XLS (97-2003).
		/// </summary>
		public const string cst_xls = "xls";

		/// <summary>
		/// Compressed XLS (2007).
		/// </summary>
		public const string cst_xlsx = "xlsx";

		/// <summary>
		/// CSV (texte).
		/// </summary>
		public const string cst_csv = "csv";

		/// <summary>
		/// XML.
		/// </summary>
		public const string cst_xml = "xml";

		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur interne.
		/// </summary>
		internal OxExportFormatConnector()
		{
		}

		/// <summary>
		/// Constructeur avec le connecteur Excel.
		/// </summary>
		/// <param name="excelconnector">Le connecteur Excel.</param>
		public OxExportFormatConnector(IExcelConnector excelconnector)
			: base(excelconnector)
		{
		}

		#endregion

		#region Méthodes privées

		/// <summary>
		/// Prepares a table for CSV, modifying it in place. Every non-null cell must hold a string
		/// or the cast throws. Line breaks become spaces so a value cannot span records; "a", CR,
		/// LF, "b" becomes "a", two spaces, "b". DBNull becomes an empty string.
		/// </summary>
		static private void CleanDataTable(DataTable flux)
		{
			foreach (DataRow dr in flux.Rows)
			{
				for (var k = 0; k < flux.Columns.Count; k++)
				{
					if (dr[k] != DBNull.Value)
					{
						var v = (string)dr[k];
						if (STRUtils.Pos(v, "\n") != -1)
							v = STRUtils.StringReplace(v, "\n", " ", TTypeReplace.All);

						if (STRUtils.Pos(v, "\r") != -1)
							v = STRUtils.StringReplace(v, "\r", " ", TTypeReplace.All);

						dr[k] = v;
					}
					else
						dr[k] = string.Empty;
				}
			}
		}

		static private void ExportFile<T>(ISchemaEntity schemaEntity, DataTable flux, Stream outFile, IExportFormatType exportFormat)
		{
			// The workbook is disposed in the finally block even when writing throws or the format
			// is unsupported.
			var workBook = new SmartXLS.WorkBook();
			try
			{
				// Only CSV needs cleaning; the other formats keep line breaks inside cells.
				if (exportFormat.Name == cst_csv)
					CleanDataTable(flux);

				// The header row is shown when the schema has no setting; a non-null Setting must
				// implement ISettingConnecteurExcel or the cast throws.
				var showFields = schemaEntity.Setting != null ? ((ISettingConnecteurExcel)schemaEntity.Setting).FieldNameShown : true;
				// The table is placed starting at the workbook's first row and column.
				workBook.ImportDataTable(flux, showFields, 0, 0, -1, -1);
				switch (exportFormat.Name)
				{
					case cst_xls:
						workBook.write(outFile);
						break;
					case cst_xlsx:
						workBook.writeXLSX(outFile);
						break;
					case cst_csv:
						workBook.CSVSeparator = '\n';
						// The CSV text is encoded with Encoding.Default, written in one block and
						// then flushed; the stream itself stays open.
						var bytes = STRUtils.StringToByte(workBook.toCSV(';'), System.Text.Encoding.Default);
						outFile.Write(bytes, 0, bytes.Length);
						outFile.Flush();
						break;
					// xml never reaches this switch because the public overloads handle it first;
					// any other unknown name throws.
					default:
						throw new OxTechnicalException("Format not supported " + exportFormat.Name);
				}
			}
			finally
			{
				workBook.Dispose();
				workBook = null;
			}
		}

		#endregion

		#region Surcharge de AbstractOxExportFormatConnector<IExcelConnector>

		/// <summary>
		/// Export an entity in a stream.
		/// </summary>
		/// <param name="exportFormat">Export format.</param>
		/// <param name="schemaEntity">The schema entity.</param>
		/// <param name="entity">The entity.</param>
		/// <param name="stream">The stream.</param>
		/// <returns>Export result.</returns>
		public override IResult ExportToFile<T>(ISchemaEntity schemaEntity, T entity, Stream stream, IExportFormatType exportFormat)
		{
			// XML serializes the entity's runtime type directly, skipping the DataTable step; the
			// stream is not closed here.
			if (exportFormat.Name == cst_xml)
			{
				SerializationUtils.SaveXMLToStream(entity.GetType(), entity, stream, false);
			}
			else
			{
				// The table is built from the schema and the entity, and it is disposed in the
				// finally block even if ExportFile throws.
				var dt = DataTableEntity.EntityToDataTable<T>(schemaEntity, entity);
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

		/// <summary>
		/// Export an entity in a stream.
		/// </summary>
		/// <param name="exportFormat">Export format.</param>
		/// <param name="schemaEntity">The schema entity.</param>
		/// <param name="entities">The entities.</param>
		/// <param name="stream">The stream.</param>
		/// <returns>Export result.</returns>
		public override IResult ExportToFile<T>(ISchemaEntity schemaEntity, T[] entities, Stream stream, IExportFormatType exportFormat)
		{
			if (exportFormat.Name == cst_xml)
			{
				SerializationUtils.SaveXMLToStream(entities.GetType(), entities, stream, false);
			}
			else
			{
				var dt = DataTableEntity.EntityToDataTable<T>(schemaEntity, entities);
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

		/// <summary>
		/// Export an entity int the file.
		/// </summary>
		/// <param name="exportFormat">Export format.</param>
		/// <param name="schemaEntity">The schema entity.</param>
		/// <param name="entity">The entity.</param>
		/// <param name="fileName">File on the exit.</param>
		/// <returns>Export result.</returns>
		public override IResult ExportToFile<T>(ISchemaEntity schemaEntity, T entity, string fileName, IExportFormatType exportFormat)
		{
			// The file is created or truncated for read-write access; if opening fails, the
			// returned result carries the error and is returned unchanged at the end.
			var stream = OxFileUtils.GetFileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
			if (!stream.IsError)
			{
				try
				{
					if (exportFormat.Name == cst_xml)
					{
						SerializationUtils.SaveXMLToStream(entity.GetType(), entity, stream.Data, false);
					}
					else
					{
						var dt = DataTableEntity.EntityToDataTable<T>(schemaEntity, entity);
						try
						{
							ExportFile<T>(schemaEntity, dt, stream.Data, exportFormat);
						}
						finally
						{
							dt.Dispose();
							dt = null;
						}
					}
					// Returning here still runs the finally block, so the file is closed before
					// the caller sees success.
					return ResultServiceHelper.NewResultOK();
				}
				finally
				{
			        // The underlying stream is closed before the result wrapper is disposed.
			        stream.Data.Close();
			        stream.Dispose();
			        stream = null;
		        }
	        }

	        // Reached only when opening the file failed; the failed result itself serves as the
	        // IResult.
	        return stream;
        }

		/// <summary>
		/// Export an entity int the file.
		/// </summary>
		/// <param name="exportFormat">Export format.</param>
		/// <param name="schemaEntity">The schema entity.</param>
		/// <param name="entities">The entity.</param>
		/// <param name="fileName">File on the exit.</param>
		/// <returns>Export result.</returns>
		public override IResult ExportToFile<T>(ISchemaEntity schemaEntity, T[] entities, string fileName, IExportFormatType exportFormat)
		{
			// Follows the same flow as the single-entity overload, with the array passed to
			// DataTableEntity and SaveXMLToStream.
			var stream = OxFileUtils.GetFileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
			if (!stream.IsError)
			{
				try
				{
					if (exportFormat.Name == cst_xml)
					{
						SerializationUtils.SaveXMLToStream(entities.GetType(), entities, stream.Data, false);
					}
					else
					{
						var dt = DataTableEntity.EntityToDataTable<T>(schemaEntity, entities);
						try
						{
							ExportFile<T>(schemaEntity, dt, stream.Data, exportFormat);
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
				    stream.Data.Close();
				    stream.Dispose();
				    stream = null;
				}
			}

			return stream;
		}

		#endregion
	}
}
