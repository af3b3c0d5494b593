/*
 * Flattens a JArray into a DataTable in which each top-level element becomes one row and columns
 * are added the first time a property name is met. CreateDataRow fills a row from an element's
 * properties and hands nested objects and arrays to ExtendDataRow, which recurses until the depth
 * limit. Nested column names are the parent column name joined directly to the child property name
 * or array index. At the limit a nested value is stored as its JSON text. GetColumnDataType picks
 * each new column's CLR type from the token type of the value that creates it.
 */
using System;
using System.Linq;
using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Data;

namespace Ox.JsonSerializer
{
    public static class JarrayToDataTable
    {
        /// <summary>
        /// JArray to DataTable data converter.
        /// </summary>
        /// <param name="jsonArray">Parameter the JArray</param>
        /// <param name="depth">Parameter the Expected Depth</param>
        public static DataTable ToDataTable(this JArray jsonArray, int depth)
        {          

            // The table starts with no columns, and its schema grows as elements are read.
            DataTable dt = new DataTable();

            foreach (JToken item in jsonArray.Children())
            {
                // Every element starts at depth 0. An element with no property children, such as a
                // plain value, still adds an empty row.
                CreateDataRow(item, dt, 0, depth);
            }

            return dt;
        }

        private static void CreateDataRow(JToken jtok, DataTable dt, int currentDepth, int expectedDepth)
        {
            // Since rows start at depth 0, this only returns when depth is negative, and then no
            // rows are added.
            if (currentDepth > expectedDepth)
            {
                return;
            }

            DataRow newRow = dt.NewRow();

            foreach (JToken item in jtok.Children())
            {

                if (item.Type == JTokenType.Property)
                {

                    JProperty itemProp = item as JProperty;
                    string colName = itemProp.Name;
                    Type colType = GetColumnDataType(itemProp);

                    // A column keeps the type of the first value seen under its name; later rows
                    // reuse it.
                    if ((!string.IsNullOrEmpty(colName)) && (dt.Columns[colName] == null))
                    {
                        dt.Columns.Add(colName, colType);
                    }

                    if (itemProp.Value.Type != JTokenType.Array && itemProp.Value.Type != JTokenType.Object)
                    {
                        // Plain values are converted to the type derived from this value's own
                        // token.
                        newRow[colName] = Convert.ChangeType(itemProp.Value, colType);

                    }
                    else if (currentDepth == expectedDepth)
                    {
                        // At the depth limit a nested object or array is kept whole as JSON text,
                        // which fits the String column type GetColumnDataType gives these tokens.
                        newRow[colName] = itemProp.Value.ToString();
                    }
                    else
                    {
                        // The property name becomes the prefix with no separator, so "addr"
                        // holding {"city":"x"} at depth 1 fills a column named "addrcity".
                        ExtendDataRow(itemProp.Value, dt, newRow, currentDepth + 1, expectedDepth, colName);
                    }


                }
            } // Iterate each JToken child


            // The row is added only after all its properties, including nested ones, have been
            // written.
            dt.Rows.Add(newRow);
        }

        private static void ExtendDataRow(JToken jtok, DataTable dt, DataRow dr, int currentDepth, int expectedDepth, string prefix)
        {
            if (currentDepth > expectedDepth)
            {
                return; //  break out from current recursion loop, continue the outer loop.
            }

            // Counts object elements to name their columns: under prefix "items", elements become
            // "items0", "items1", and so on. Nested property values also advance the count.
            int arrayIdx = 0;

            foreach (JToken item in jtok.Children())
            {

                if (item.Type == JTokenType.Property)
                {

                    JProperty itemProp = item as JProperty;
                    string colName = prefix + itemProp.Name;
                    Type colType = GetColumnDataType(itemProp);

                    if ((!string.IsNullOrEmpty(colName)) && (dt.Columns[colName] == null))
                    {
                        dt.Columns.Add(colName, colType);
                    }

                    if (itemProp.Value.Type != JTokenType.Array && itemProp.Value.Type != JTokenType.Object)
                    {
                        dr[colName] = Convert.ChangeType(itemProp.Value, colType);

                    }
                    else if (currentDepth == expectedDepth)
                    {
                        // itemProp.Value is Array or Object
                        dr[colName] = itemProp.Value.ToString();
                    }
                    else
                    {
                        ExtendDataRow(itemProp.Value, dt, dr, currentDepth + 1, expectedDepth, colName);
                        arrayIdx++;
                    }


                }
                else if (item.Type == JTokenType.Object)
                {
                    if (currentDepth == expectedDepth)
                    {
                        // At the limit the whole element is stored as JSON text in a string column
                        // named by prefix and index.
                        string colName = prefix + arrayIdx.ToString();
                        if ((!string.IsNullOrEmpty(colName)) && (dt.Columns[colName] == null))
                        {
                            dt.Columns.Add(colName, typeof(string));
                        }
                        dr[colName] = item.ToString();

                    }
                    else
                    {
                        // Deeper properties join the indexed prefix, so "name" inside the first
                        // element of "items" becomes "items0name".
                        ExtendDataRow(item, dt, dr, currentDepth + 1, expectedDepth, prefix + arrayIdx.ToString());
                    }

                    arrayIdx++;
                }
            } // Iterate each JToken child


        }

        /// <summary>
        /// Null, Undefined, Guid and Uri values, as well as objects and arrays, get string columns.
        /// </summary>
        private static Type GetColumnDataType(JProperty jprop)
        {
            JTokenType tokenType = jprop.Value.Type;
 
            switch (tokenType)
            {
                case JTokenType.Object:
                case JTokenType.Array:
                case JTokenType.String:
                case JTokenType.Null:
                case JTokenType.Undefined:
                case JTokenType.Guid:
                case JTokenType.Uri:
                    return typeof(String);
                case JTokenType.Boolean:
                    return typeof(Boolean);
                case JTokenType.Bytes:
                    return typeof(Byte[]);
                case JTokenType.Date:
                    return typeof(DateTime);
                case JTokenType.Float:
                    return typeof(Double);
                case JTokenType.Integer:
                    return typeof(long);
                case JTokenType.TimeSpan:
                    return typeof(TimeSpan);
                default:
                    // Token kinds not listed above, such as Raw or Comment, stop the conversion
                    // with this exception.
                    throw new JsonSerializationException(string.Format("Unexpected JSON token when reading DataTable: {0}", jprop.Type.ToString()));

            }
        }
    }
}
