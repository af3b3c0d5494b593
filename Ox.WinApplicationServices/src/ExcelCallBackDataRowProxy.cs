/*
 * Reads one mapped column value from the current source row for a callback. GetValueDataRow
 * chooses the column mapping, either directly by column name or through the member description.
 * GetValue then reads that cell from the context's CurrentRow, going through DefaultValue when
 * IgnoreDBNull is set.
 */
using OxConnectorEntity.CallBack;
using IxdeNia.Sys.ITCData.Utils;

namespace Ox.WinApplicationServices
{
    internal sealed class ExcelCallBackDataRowProxy : AbstractCallBackDataRowProxy
    {
        private object GetValue(ICallBackDataRowProxyArgs contextArgs, OxConnectorEntity.IMapColumn mapCol)
        {
            // With IgnoreDBNull set, the raw cell and DefaultValue go through DBUtils.Cast;
            // otherwise the cell is returned as stored, DBNull.Value included.
            if (contextArgs.IgnoreDBNull)
            {
                return DBUtils.Cast<object>(contextArgs.Context.CurrentRow[mapCol.ColumnNameSource], contextArgs.DefaultValue);
            }
            else
            {
                return contextArgs.Context.CurrentRow[mapCol.ColumnNameSource];
            }
        }

        /// <summary>
        /// renvoi la valeur de la colonne d'une lignée propre à la source de données.
        /// <param name="sender">IGetValue</param>
        /// <param name="contextArgs">contexte GetValue</param>
        /// </summary>
        /// <returns>la valeur de la colonne d'une lignée propre à la source de données.</returns>
        public override object GetValueDataRow(object sender, ICallBackDataRowProxyArgs contextArgs)
        {
            System.Data.DataRow r = contextArgs.Context.CurrentRow;
            OxConnectorEntity.ISchemaEntity se = contextArgs.Context.SchemaEntity;
            OxConnectorEntity.IMapColumn mapCol;

            // PropertyIgnored bypasses the member description and resolves the mapping from
            // ColumnName alone.
            if (contextArgs.PropertyIgnored)
            {
                mapCol = se.GetMapColumn(contextArgs.ColumnName);
            }
            else
            {
                OxConnectorEntity.IMapMemberEntity me = se.GetMapDescriptionEntity(contextArgs.DescriptionMemberEntity);
            
                if (me.IsMap)
                {
                    mapCol = me.MapColumn;
                }
                else
                {
                    // An unmapped member never touches the row; the caller receives DefaultValue.
                    return contextArgs.DefaultValue;
                }
            }

            return GetValue(contextArgs, mapCol);
        }
    }
}
