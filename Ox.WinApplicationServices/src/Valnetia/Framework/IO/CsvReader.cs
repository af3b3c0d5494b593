using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace Valnetia.Framework.IO
{
    /// <summary>
    /// Reads and writes delimited text files (CSV) as DataTables.
    /// </summary>
    public static class CsvReader
    {
        private const char cst_Separator = ';';

        /// <summary>
        /// Loads a delimited file into a table of text columns, one row a line (blank lines are
        /// skipped); fields may be enclosed in quotes. With firstLineIsHeader the first line names
        /// the columns, else they are Column1, Column2...; a line longer than the others adds columns.
        /// </summary>
        public static DataTable LoadFile(string fileName, char separator, bool firstLineIsHeader)
        {
            DataTable table = new DataTable();
            using (TextFieldParser parser = new TextFieldParser(fileName, Encoding.Default, true))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(separator.ToString());
                parser.HasFieldsEnclosedInQuotes = true;
                parser.TrimWhiteSpace = false;

                bool header = firstLineIsHeader;
                while (!parser.EndOfData)
                {
                    string[] fields = parser.ReadFields();
                    if (fields == null)
                        continue;
                    if (header)
                    {
                        foreach (string name in fields)
                            table.Columns.Add(name, typeof(string));
                        header = false;
                        continue;
                    }
                    while (table.Columns.Count < fields.Length)
                        table.Columns.Add(null, typeof(string));
                    table.Rows.Add(fields);
                }
            }
            return table;
        }

        /// <summary>
        /// Saves a table as a semicolon-delimited file in the given encoding: the column names on the
        /// first line, then one line a row; a field holding the separator, a quote or a line break is
        /// enclosed in quotes.
        /// </summary>
        public static void Save(DataTable table, string fileName, Encoding encoding)
        {
            using (StreamWriter writer = new StreamWriter(fileName, false, encoding))
            {
                string[] fields = new string[table.Columns.Count];
                for (int i = 0; i < fields.Length; i++)
                    fields[i] = Quote(table.Columns[i].ColumnName);
                writer.Write(string.Join(cst_Separator.ToString(), fields) + "\r\n");

                foreach (DataRow row in table.Rows)
                {
                    for (int i = 0; i < fields.Length; i++)
                        fields[i] = Quote(Convert.ToString(row[i], CultureInfo.CurrentCulture));
                    writer.Write(string.Join(cst_Separator.ToString(), fields) + "\r\n");
                }
            }
        }

        private static string Quote(string field)
        {
            if (field.IndexOf(cst_Separator) >= 0 || field.IndexOf('"') >= 0 || field.IndexOf('\n') >= 0 || field.IndexOf('\r') >= 0)
                return "\"" + field.Replace("\"", "\"\"") + "\"";
            return field;
        }
    }
}
