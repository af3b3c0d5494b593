// Stand-in for the commercial SmartXLS spreadsheet library: WorkBook, handing the real work on to
// NPOI. Only the members the program calls. Cells are held in an NPOI .xlsx workbook (no 65536-row
// limit for imported delimited files); write() copies the values into an .xls workbook.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using NPOI.HSSF.Record.Crypto;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace SmartXLS
{
    /// <summary>
    /// A spreadsheet workbook with one selected sheet (Sheet) that the row, column, import, export
    /// and text members work on. A new workbook holds one empty sheet.
    /// </summary>
    public class WorkBook : IDisposable
    {
        private IWorkbook book;
        private int sheet;
        private ICellStyle dateStyle;

        public WorkBook()
        {
            book = new XSSFWorkbook();
            book.CreateSheet("Sheet1");
        }

        #region sheets

        public int NumSheets
        {
            get { return book.NumberOfSheets; }
        }

        /// <summary>
        /// Zero-based index of the selected sheet.
        /// </summary>
        public int Sheet
        {
            get { return sheet; }
            set
            {
                if (value < 0 || value >= book.NumberOfSheets)
                    throw new ArgumentOutOfRangeException("value");
                sheet = value;
            }
        }

        public string getSheetName(int index)
        {
            return book.GetSheetName(index);
        }

        private ISheet Current
        {
            get { return book.GetSheetAt(sheet); }
        }

        /// <summary>
        /// Zero-based index of the last row of the selected sheet holding a cell, -1 when it has none.
        /// </summary>
        public int LastRow
        {
            get
            {
                ISheet s = Current;
                for (int r = s.LastRowNum; r >= 0; r--)
                {
                    IRow row = s.GetRow(r);
                    if (row != null && row.LastCellNum > 0)
                        return r;
                }
                return -1;
            }
        }

        /// <summary>
        /// Zero-based index of the last column of the selected sheet holding a cell, -1 when it has none.
        /// </summary>
        public int LastCol
        {
            get
            {
                int last = -1;
                ISheet s = Current;
                for (int r = 0; r <= s.LastRowNum; r++)
                {
                    IRow row = s.GetRow(r);
                    if (row != null && row.LastCellNum - 1 > last)
                        last = row.LastCellNum - 1;
                }
                return last;
            }
        }

        #endregion

        #region files

        /// <summary>
        /// Field separator of delimited text.
        /// </summary>
        public char CSVSeparator { get; set; }

        /// <summary>
        /// Reads an Excel 97-2003 (.xls) file in place of the current content.
        /// </summary>
        public void read(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                Replace(new HSSFWorkbook(fs));
        }

        /// <summary>
        /// Reads an Excel 2007 (.xlsx) file in place of the current content.
        /// </summary>
        public void readXLSX(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                Replace(new XSSFWorkbook(fs));
        }

        /// <summary>
        /// Reads a password-protected Excel 97-2003 (.xls) file in place of the current content; NPOI
        /// decrypts it with the password, a wrong one throws.
        /// </summary>
        public void read(string fileName, string password)
        {
            Biff8EncryptionKey.CurrentUserPassword = password;
            try
            {
                read(fileName);
            }
            finally
            {
                Biff8EncryptionKey.CurrentUserPassword = null;
            }
        }

        /// <summary>
        /// Reads a password-protected Excel 2007 (.xlsx) file in place of the current content; NPOI
        /// decrypts it with the password, a wrong one throws.
        /// </summary>
        public void readXLSX(string fileName, string password)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                Replace(WorkbookFactory.Create(fs, password, false));
        }

        private void Replace(IWorkbook read)
        {
            book.Close();
            book = read;
            sheet = 0;
            dateStyle = null;
        }

        /// <summary>
        /// Writes the workbook as Excel 97-2003 (.xls); the stream is left open.
        /// </summary>
        public void write(Stream stream)
        {
            IWorkbook xls = book as HSSFWorkbook;
            if (xls == null)
                xls = CopyValues(book, new HSSFWorkbook());
            xls.Write(stream, true);
        }

        /// <summary>
        /// Writes the workbook as Excel 2007 (.xlsx); the stream is left open.
        /// </summary>
        public void writeXLSX(Stream stream)
        {
            IWorkbook xlsx = book as XSSFWorkbook;
            if (xlsx == null)
                xlsx = CopyValues(book, new XSSFWorkbook());
            xlsx.Write(stream, true);
        }

        /// <summary>
        /// Copies the sheets and the cell values (not the formats) of one workbook into another.
        /// </summary>
        private static IWorkbook CopyValues(IWorkbook from, IWorkbook to)
        {
            ICellStyle toDateStyle = null;
            for (int i = 0; i < from.NumberOfSheets; i++)
            {
                ISheet src = from.GetSheetAt(i);
                ISheet dst = to.CreateSheet(src.SheetName);
                for (int r = 0; r <= src.LastRowNum; r++)
                {
                    IRow row = src.GetRow(r);
                    if (row == null)
                        continue;
                    IRow dstRow = dst.CreateRow(r);
                    foreach (ICell cell in row)
                    {
                        object value = CellValue(cell);
                        if (value == DBNull.Value)
                            continue;
                        ICell c = dstRow.CreateCell(cell.ColumnIndex);
                        if (value is double && DateUtil.IsCellDateFormatted(cell))
                        {
                            if (toDateStyle == null)
                                toDateStyle = NewDateStyle(to);
                            c.CellStyle = toDateStyle;
                        }
                        SetValue(c, value);
                    }
                }
            }
            return to;
        }

        /// <summary>
        /// The selected sheet as delimited text, one line a row, fields quoted when they hold the
        /// separator, a quote or a line break.
        /// </summary>
        public string toCSV(char separator)
        {
            StringBuilder sb = new StringBuilder();
            DataFormatter formatter = new DataFormatter(CultureInfo.CurrentCulture);
            ISheet s = Current;
            int lastRow = LastRow;
            int lastCol = LastCol;
            for (int r = 0; r <= lastRow; r++)
            {
                IRow row = s.GetRow(r);
                for (int c = 0; c <= lastCol; c++)
                {
                    if (c > 0)
                        sb.Append(separator);
                    ICell cell = row == null ? null : row.GetCell(c);
                    if (cell == null)
                        continue;
                    string text = cell.CellType == CellType.Formula
                        ? Convert.ToString(CellValue(cell), CultureInfo.CurrentCulture)
                        : formatter.FormatCellValue(cell);
                    if (text.IndexOf(separator) >= 0 || text.IndexOf('"') >= 0 || text.IndexOf('\n') >= 0 || text.IndexOf('\r') >= 0)
                        text = "\"" + text.Replace("\"", "\"\"") + "\"";
                    sb.Append(text);
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        #endregion

        #region data

        /// <summary>
        /// Writes a table into the selected sheet from firstRow, firstCol: with fieldNames the column
        /// names first, then at most maxRows rows and maxCols columns (-1: all).
        /// </summary>
        public void ImportDataTable(DataTable table, bool fieldNames, int firstRow, int firstCol, int maxRows, int maxCols)
        {
            ISheet s = Current;
            int cols = maxCols < 0 ? table.Columns.Count : Math.Min(maxCols, table.Columns.Count);
            int rows = maxRows < 0 ? table.Rows.Count : Math.Min(maxRows, table.Rows.Count);
            int r = firstRow;
            if (fieldNames)
            {
                IRow header = s.GetRow(r) ?? s.CreateRow(r);
                for (int c = 0; c < cols; c++)
                    header.CreateCell(firstCol + c).SetCellValue(table.Columns[c].ColumnName);
                r++;
            }
            for (int i = 0; i < rows; i++, r++)
            {
                IRow row = s.GetRow(r) ?? s.CreateRow(r);
                DataRow dataRow = table.Rows[i];
                for (int c = 0; c < cols; c++)
                {
                    object value = dataRow[c];
                    if (value == null || value == DBNull.Value)
                        continue;
                    ICell cell = row.CreateCell(firstCol + c);
                    if (value is DateTime)
                    {
                        if (dateStyle == null)
                            dateStyle = NewDateStyle(book);
                        cell.CellStyle = dateStyle;
                    }
                    SetValue(cell, value);
                }
            }
        }

        public DataTable ExportDataTable(int firstRow, int firstCol, int maxRows, int maxCols, bool headerInFirstRow)
        {
            return ExportDataTable(firstRow, firstCol, maxRows, maxCols, headerInFirstRow, false);
        }

        /// <summary>
        /// Reads maxRows rows and maxCols columns of the selected sheet from firstRow, firstCol, up to
        /// its last row. Cells give their values (numbers and dates as double, formulas their result,
        /// empty cells DBNull), or with formattedText the text they show. With headerInFirstRow the
        /// first row names the columns (a repeated name throws), else they are Column1, Column2...
        /// </summary>
        public DataTable ExportDataTable(int firstRow, int firstCol, int maxRows, int maxCols, bool headerInFirstRow, bool formattedText)
        {
            ISheet s = Current;
            DataFormatter formatter = formattedText ? new DataFormatter(CultureInfo.CurrentCulture) : null;
            DataTable table = new DataTable();
            int r = firstRow;
            int endRow = Math.Min(firstRow + maxRows - 1, LastRow);
            for (int c = 0; c < maxCols; c++)
            {
                string name = null;
                if (headerInFirstRow)
                {
                    IRow header = s.GetRow(firstRow);
                    ICell cell = header == null ? null : header.GetCell(firstCol + c);
                    name = cell == null ? null : Convert.ToString(CellValue(cell), CultureInfo.CurrentCulture);
                }
                table.Columns.Add(name, typeof(object));
            }
            if (headerInFirstRow)
                r++;
            for (; r <= endRow; r++)
            {
                IRow row = s.GetRow(r);
                object[] values = new object[maxCols];
                for (int c = 0; c < maxCols; c++)
                {
                    ICell cell = row == null ? null : row.GetCell(firstCol + c);
                    if (cell == null)
                        values[c] = DBNull.Value;
                    else if (formatter != null && cell.CellType != CellType.Formula)
                        values[c] = formatter.FormatCellValue(cell);
                    else
                        values[c] = CellValue(cell);
                }
                table.Rows.Add(values);
            }
            return table;
        }

        /// <summary>
        /// Replaces a text in every text cell of the selected sheet.
        /// </summary>
        public void replace(string search, string replacement)
        {
            if (string.IsNullOrEmpty(search))
                return;
            foreach (IRow row in Current)
                foreach (ICell cell in row)
                    if (cell.CellType == CellType.String && cell.StringCellValue.Contains(search))
                        cell.SetCellValue(cell.StringCellValue.Replace(search, replacement));
        }

        #endregion

        #region cells

        private static object CellValue(ICell cell)
        {
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return DBNull.Value;
            }
        }

        private static void SetValue(ICell cell, object value)
        {
            if (value is string)
                cell.SetCellValue((string)value);
            else if (value is bool)
                cell.SetCellValue((bool)value);
            else if (value is DateTime)
                cell.SetCellValue((DateTime)value);
            else if (value is double || value is float || value is decimal || value is int || value is long
                || value is short || value is byte || value is uint || value is ulong || value is ushort || value is sbyte)
                cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            else
                cell.SetCellValue(Convert.ToString(value, CultureInfo.CurrentCulture));
        }

        private static ICellStyle NewDateStyle(IWorkbook workbook)
        {
            ICellStyle style = workbook.CreateCellStyle();
            style.DataFormat = workbook.CreateDataFormat().GetFormat("dd/mm/yyyy hh:mm:ss");
            return style;
        }

        #endregion

        public void Dispose()
        {
            if (book != null)
            {
                book.Close();
                book = null;
            }
        }
    }
}
