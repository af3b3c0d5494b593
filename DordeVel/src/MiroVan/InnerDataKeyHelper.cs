/*
 * Builds ITCDataKey instances from a grid row or a data row for a list of key names. It also works
 * out those names from a mapping's primary keys or a DataTable's primary key columns. The
 * GetPrimaryKey overloads chain from row to table to columns. MergePrimaryKey joins names given by
 * the caller with the table's key columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.ITCData.Data.Classes;

namespace DordeVel.MiroVan
{
    internal static class InnerDataKeyHelper
    {
        /// <summary>
        /// Linear search of the row's cells by each column's DataPropertyName, not its Name;
        /// returns the first match, or null if none matches.
        /// </summary>
        internal static DataGridViewCell GetDataGridViewCell(DataGridViewRow gridRow, string key)
        {
            foreach (DataGridViewCell cell in gridRow.Cells)
            {
                if (STRUtils.IdemTEXT(cell.OwningColumn.DataPropertyName, key))
                {
                    return cell;
                }
            }

            return null;
        }

        internal static ITCDataKey NewDataKey(DataGridViewRow in_GridRow, string[] in_Keys)
        {
            // Capacity matches the number of names; a name that repeats in in_Keys, or equals
            // another under the comparer, makes Add throw, and the catch reports it as
            // ITCDataKeyUtilsException.
            Dictionary<string, object> dico = new Dictionary<string, object>(in_Keys.Length, new ITCDataKeyEqualityComparer());

            foreach (string key in in_Keys)
            {
                try
                {
                    DataGridViewCell cell = GetDataGridViewCell(in_GridRow, key);
                    // When no cell matches, cell is null and reading cell.Value throws, which the
                    // catch reports as an unknown key.
                    dico.Add(key, cell.Value);
                }
                catch (Exception ex)
                {
                    throw new ITCDataKeyUtilsException(STRUtils.Format(Resources.SR.ITCDataKey_UnknowKey, key), ex);
                }

            }
            return new ITCDataKey(dico);
        }

        /// <summary>
        /// Construction d'un ITCDataKey depuis un DataRow.
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="in_Keys"></param>
        /// <returns></returns>
        internal static ITCDataKey NewDataKey(DataRow dataRow, string[] in_Keys)
        {
            Dictionary<string, object> dico = new Dictionary<string, object>(in_Keys.Length, new ITCDataKeyEqualityComparer());

            foreach (string key in in_Keys)
            {
                try
                {
                    // The DataRow string indexer throws when the column does not exist; the catch
                    // below rethrows that error with the key name.
                    object val = dataRow[key];
                    dico.Add(key, DBUtils.Cast<object>(val, null));
                }
                catch (Exception ex)
                {
                    throw new ITCDataKeyUtilsException(STRUtils.Format(Resources.SR.ITCDataKey_UnknowKey, key), ex);
                }

            }
            return new ITCDataKey(dico);
        }

        internal static string[] GetPrimaryKey(ITCMapClasse in_Map)
        {
            // Returns null rather than an empty array when the mapping has no primary key, so
            // callers must handle null.
            if (in_Map.CountPk > 0)
            {
                ITCPrimaryKey[] primaryKeys = in_Map.PrimaryKeys.PrimaryKeys;
                string[] strKeys = new string[primaryKeys.Length];
                for (int i = 0; i < primaryKeys.Length; i++)
                {
                    strKeys[i] = primaryKeys[i].Name;
                }
                return strKeys;
            }
            else
            {
                return null;
            }
        }

        internal static string[] GetPrimaryKey(DataColumn[] in_Colkeys)
        {
            // When IsElementArray rejects the array, the result is null; otherwise each column
            // name is copied in column order.
            if (CollectionUtils.IsElementArray(in_Colkeys))
            {
                string[] strKeys = new string[in_Colkeys.Length];
                int index = 0;
                foreach (DataColumn col in in_Colkeys)
                {
                    strKeys[index] = col.ColumnName;
                    index++;
                }
                return strKeys;
            }
            else
            {
                return null;
            }
        }

        internal static string[] GetPrimaryKey(DataTable in_Table)
        {
            return GetPrimaryKey(in_Table.PrimaryKey);
        }

        internal static string[] GetPrimaryKey(DataRow in_Row)
        {
            return GetPrimaryKey(in_Row.Table);
        }

        internal static string[] MergePrimaryKey(string[] in_Keys, DataTable in_Table)
        {
            DataColumn[] colKeys = in_Table.PrimaryKey;
            // With no primary key on the table, the caller's names are returned unchanged, even if
            // they are null.
            if (!CollectionUtils.IsElementArray(colKeys))
            {
                // on ne peut pas mélanger
                return in_Keys;
            }

            if (CollectionUtils.IsElementArray(in_Keys))
            {
                // Keys are trimmed, upper-cased names and values are the trimmed originals; Add
                // throws if in_Keys holds two names that match after trimming and upper-casing.
                Hashtable hashColKeys = new Hashtable(in_Keys.Length);

                // remplissage de la premiere collection
                for (int i = 0; i < in_Keys.Length; i++)
                {
                    hashColKeys.Add(
                        STRUtils.TrimUpperCase(in_Keys[i]),
                        STRUtils.Trim(in_Keys[i]));
                }

                // on pivote sur la collection des clés primaires
                // elle a priorité sur celle là
                for (int i = 0; i < colKeys.Length; i++)
                {
                    // The caller's spelling wins: a key column is added only when no caller name
                    // matches it. Example: in_Keys ["code"] and key columns [CODE, Site] give
                    // "code" and "Site".
                    if (!hashColKeys.Contains(STRUtils.TrimUpperCase(colKeys[i].ColumnName)))
                    {
                        hashColKeys.Add(STRUtils.TrimUpperCase(colKeys[i].ColumnName), STRUtils.Trim(colKeys[i].ColumnName));
                    }
                }
                // Hashtable.Values has no guaranteed order, so the result need not follow in_Keys
                // or the column order.
                return CollectionUtils.CopyToArray<string>(hashColKeys.Values);
            }
            else
            {
                // With no names from the caller, the table's key columns are used alone.
                return GetPrimaryKey(colKeys);
            }

        }
    }
}
