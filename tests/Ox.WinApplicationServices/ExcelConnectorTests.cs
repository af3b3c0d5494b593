/*
 * Tests of the spreadsheet connector. Files in .xls, .xlsx, .csv and .txt form are written into a
 * per-test temp folder and opened through ExcelConnectorHelper. They are read as DataTables or
 * mapped onto ExcelItemEntity through a schema built from its attributed properties. Further tests
 * cover header handling, quoted CSV fields, the row cap, sheet selection, errors on an unreadable
 * file, export and read-back, the CSV reader's save and load, and the read-only and saved forms of
 * SettingConnectorExcel. Dispose removes the folder.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using NPOI.XSSF.UserModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.WinApplicationServices;
using OxConnectorEntity;
using SmartXLS;
using Valnetia.Framework.IO;
using Xunit;

namespace Ox.Tests.WinApplicationServices
{
    /// <summary>
    /// The target entity of the mapping tests; the attribute names match the header cells, so those
    /// columns map onto Name and Qty.
    /// </summary>
    [Serializable]
    public class ExcelItemEntity : ValnetiaEntity
    {
        [ServicePropertyInfos("Name")]
        public string Name { get; set; }

        [ServicePropertyInfos("Qty")]
        public int Qty { get; set; }
    }

    public sealed class ExcelConnectorTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "OxExcel" + Guid.NewGuid().ToString("N"));

        public ExcelConnectorTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static IExcelConnector Open(string fileName, SettingConnectorExcel setting)
        {
            // The connector opens the file here, and any failure shows up in its Result, as the
            // unreadable-file test checks right after Open.
            return (IExcelConnector)ExcelConnectorHelper.GetExcelConnector(setting, fileName, string.Empty);
        }

        private static SettingConnectorExcel WithColumnNames()
        {
            // GetColumnName makes the first line the header; without it the header line is read as
            // data.
            return new SettingConnectorExcel { GetColumnName = true };
        }

        private string WriteCsv(string name, string text)
        {
            string fileName = Path.Combine(dir, name);
            // Written in Encoding.Default, the same encoding later passed to CsvReader.Save.
            File.WriteAllText(fileName, text, Encoding.Default);
            return fileName;
        }

        [Theory]
        [InlineData(".xls", ExcelFormat.Xls)]
        [InlineData(".xlsx", ExcelFormat.Xlsx)]
        public void SpreadsheetRowsBecomeEntities(string ext, ExcelFormat format)
        {
            DataTable source = new DataTable();
            source.Columns.Add("Name", typeof(string));
            source.Columns.Add("Qty", typeof(int));
            source.Rows.Add("chair", 3);
            source.Rows.Add("table", 12);
            string fileName = Path.Combine(dir, "items" + ext);
            using (WorkBook workBook = new WorkBook())
            using (FileStream stream = File.Create(fileName))
            {
                // The column names go into the first row (true), so the header option can map
                // them; the format then chooses the binary or the XLSX writer.
                workBook.ImportDataTable(source, true, 0, 0, -1, -1);
                if (format == ExcelFormat.Xls)
                    workBook.write(stream);
                else
                    workBook.writeXLSX(stream);
            }

            using (IExcelConnector connector = Open(fileName, WithColumnNames()))
            {
                Assert.False(connector.Result.IsError, connector.Result.ErrorDetails);
                // The format is detected from the file and must match the writer used.
                Assert.Equal(format, connector.Format);
                // The schema maps the table's columns to the entity's properties;
                // GetDataTableEntity then gives one result per data row, and each result may carry
                // its own error.
                ISchemaEntity schema = connector.GetSchemaEntity<ExcelItemEntity>(connector.GetDataTable());
                IDataResult<ExcelItemEntity>[] items = connector.GetDataTableEntity(schema).RowsToEntities<ExcelItemEntity>();

                Assert.Equal(2, items.Length);
                Assert.All(items, r => Assert.False(r.IsError, r.ErrorDetails));
                Assert.Equal("chair", items[0].Data.Name);
                Assert.Equal(12, items[1].Data.Qty);
            }
        }

        [Fact]
        public void CsvFileIsReadWithItsHeaderAndQuotedFields()
        {
            // The quoted field contains the separator and must stay one cell, leaving a header and
            // two data rows.
            string fileName = WriteCsv("items.csv", "Name;Qty\r\nchair;3\r\n\"table; large\";12\r\n");

            using (IExcelConnector connector = Open(fileName, WithColumnNames()))
            {
                DataTable table = connector.GetDataTable();

                Assert.Equal(ExcelFormat.Csv, connector.Format);
                Assert.Equal("Qty", table.Columns[1].ColumnName);
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal("table; large", table.Rows[1]["Name"]);
                // CSV cells come back as strings, unlike the typed cells of a workbook.
                Assert.Equal("12", table.Rows[1]["Qty"]);
            }
        }

        [Fact]
        public void WithoutColumnNamesTheFirstLineIsData()
        {
            // A .txt file is read as delimited text too; without the header option the first line
            // becomes row 0, and the generated column names must still differ.
            string fileName = WriteCsv("items.txt", "Name;Qty\r\nchair;3\r\n");

            using (IExcelConnector connector = Open(fileName, new SettingConnectorExcel()))
            {
                DataTable table = connector.GetDataTable();

                Assert.Equal(2, table.Rows.Count);
                Assert.Equal("Name", table.Rows[0][0]);
                Assert.NotEqual(table.Columns[0].ColumnName, table.Columns[1].ColumnName);
            }
        }

        [Fact]
        public void MinimumRowsCapsTheCsvImportButDataRowCountCountsEveryLine()
        {
            // A header line and four data lines.
            string fileName = WriteCsv("items.csv", "Name\r\na\r\nb\r\nc\r\nd\r\n");
            SettingConnectorExcel setting = WithColumnNames();
            // With MinimumRows at 3, Count stops at 3 lines, the header plus two data rows, so the
            // table holds 2 rows, while DataRowCount still counts all four data lines.
            setting.MinimumRows = 3;

            using (IExcelConnector connector = Open(fileName, setting))
            {
                Assert.Equal(3, connector.Count);
                Assert.Equal(2, connector.GetDataTable().Rows.Count);
                Assert.Equal(4, connector.DataRowCount(setting));
            }
        }

        [Fact]
        public void EmptySheetsAreLeftOutAndTheFirstSheetWithContentIsSelected()
        {
            string fileName = Path.Combine(dir, "sheets.xlsx");
            using (XSSFWorkbook book = new XSSFWorkbook())
            {
                // The empty first sheet must be left out of the sheet list and not chosen as the
                // current sheet.
                book.CreateSheet("Empty");
                NPOI.SS.UserModel.ISheet data = book.CreateSheet("Data");
                data.CreateRow(0).CreateCell(0).SetCellValue("Name");
                data.CreateRow(1).CreateCell(0).SetCellValue("chair");
                using (FileStream stream = File.Create(fileName))
                    book.Write(stream, true);
            }

            using (IExcelConnector connector = Open(fileName, WithColumnNames()))
            {
                Assert.Equal(new[] { "Data" }, connector.WorkSheetNameCollection);
                Assert.Equal("Data", connector.WorkSheetName);
                // Count is 2 here: the header row plus one data row.
                Assert.Equal(2, connector.Count);
                Assert.Equal("chair", connector.GetDataTable().Rows[0]["Name"]);
            }
        }

        [Fact]
        public void UnreadableFileIsAnErrorAndGivesNoData()
        {
            // Plain text under an .xlsx name cannot be parsed as a workbook: the error appears in
            // Result at open, and reading data afterwards throws.
            string fileName = WriteCsv("broken.xlsx", "not a workbook");

            using (IExcelConnector connector = Open(fileName, WithColumnNames()))
            {
                Assert.True(connector.Result.IsError);
                Assert.Throws<ExcelConnectorException>(() => connector.GetDataTable());
            }
        }

        [Theory]
        [InlineData("csv")]
        [InlineData("xls")]
        [InlineData("xlsx")]
        public void ExportedEntitiesAreReadBack(string format)
        {
            ExcelItemEntity[] items =
            {
                new ExcelItemEntity { Name = "chair", Qty = 3 },
                new ExcelItemEntity { Name = "table", Qty = 12 },
            };
            string fileName = Path.Combine(dir, "export." + format);

            // The export connector chooses its writer from the theory's format string; the file is
            // then read back through the import connector with header names.
            using (IOxExportFormatConnector exporter = ExcelConnectorHelper.GetExportExcelConnector())
            {
                IResult result = exporter.ExportToFile(items, fileName, exporter.GetExportFormat(format));
                Assert.False(result.IsError, result.ErrorDetails);
            }

            using (IExcelConnector connector = Open(fileName, WithColumnNames()))
            {
                ISchemaEntity schema = connector.GetSchemaEntity<ExcelItemEntity>(connector.GetDataTable());
                IDataResult<ExcelItemEntity>[] read = connector.GetDataTableEntity(schema).RowsToEntities<ExcelItemEntity>();

                Assert.Equal(2, read.Length);
                Assert.Equal("table", read[1].Data.Name);
                Assert.Equal(12, read[1].Data.Qty);
            }
        }

        [Fact]
        public void CsvReaderSavesWhatItLoads()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Ref", typeof(string));
            table.Columns.Add("Label", typeof(string));
            table.Rows.Add("A1", "say \"hi\"; then go");
            string fileName = Path.Combine(dir, "saved.csv");

            // The label holds both quotes and the separator, so the save must quote it in a way
            // that loading with ';' and a header gives it back whole.
            CsvReader.Save(table, fileName, Encoding.Default);
            DataTable loaded = CsvReader.LoadFile(fileName, ';', true);

            Assert.Equal("Label", loaded.Columns[1].ColumnName);
            Assert.Equal("say \"hi\"; then go", loaded.Rows[0]["Label"]);
        }

        [Fact]
        public void ReadOnlySettingRefusesChanges()
        {
            SettingConnectorExcel setting = new SettingConnectorExcel { FieldsSeparator = "," };
            using (IFactoryConnector factory = ExcelConnectorHelper.GetFactoryConnector())
            {
                // ReadOnly returns a read-only setting; writing to it must throw and leave the
                // value unchanged.
                SettingConnectorExcel readOnly = (SettingConnectorExcel)factory.ReadOnly(setting);

                Assert.True(readOnly.IsReadOnly);
                Assert.Throws<ReadOnlySettingConnectorExcelException>(() => readOnly.FieldsSeparator = ";");
                Assert.Equal(",", readOnly.FieldsSeparator);
            }
        }

        [Fact]
        public void SavedSettingLoadsBack()
        {
            SettingConnectorExcel setting = new SettingConnectorExcel { FieldsSeparator = ",", GetColumnName = true };
            using (IFactoryConnector factory = ExcelConnectorHelper.GetFactoryConnector())
            {
                // SaveSetting gives the setting's saved form, and LoadSetting must rebuild a
                // setting with the same separator and header option.
                SettingConnectorExcel loaded = (SettingConnectorExcel)factory.LoadSetting(setting.SaveSetting());

                Assert.Equal(",", loaded.FieldsSeparator);
                Assert.True(loaded.GetColumnName);
            }
        }
    }
}
