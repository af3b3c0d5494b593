using OxConnectorEntity;
using OxConnectorEntity.CallBack;
using IxdeNia.Sys.ITCData.Utils;

namespace Ox.ExcelConnector
{
    /// <summary>
    /// Permet l'ajout de l'implementation de fonction de rappel pour les informations de type
    /// rows data
    /// </summary>
	internal sealed class ExcelCallBackDataRowProxy : AbstractCallBackDataRowProxy
	{
        /// <summary>
        /// Recupere la valeur de la colonne mappee dans la ligne courante
        /// </summary>
        /// <param name="contextArgs">Informations de contexte contenant les parametre</param>
        /// <param name="mapCol">Colonne mappee</param>
        /// <returns>La valeur de la cellule</returns>
		private object GetValue(ICallBackDataRowProxyArgs contextArgs, IMapColumn mapCol)
		{
            // With IgnoreDBNull set, a DBNull cell is converted through DBUtils.Cast with
            // DefaultValue as the fallback. Otherwise the raw cell value, DBNull included, is
            // returned.
            if (contextArgs.IgnoreDBNull)
            {
                // Recuperation de la valeur du contextArgs
                return DBUtils.Cast<object>(contextArgs.Context.CurrentRow[mapCol.ColumnNameSource], contextArgs.DefaultValue);
            }

            // Recuperation de la valeur du contextArgs
            return contextArgs.Context.CurrentRow[mapCol.ColumnNameSource];
		}

        /// <summary>
        /// Execute l'operation de fonction de rappel pour les rows data
        /// </summary>
        /// <param name="sender">object emetteur</param>
        /// <param name="contextArgs">Informations de contexte contenant les parametre</param>
        /// <returns>La fonction de rappel retourne une valeur sous la forme d'un objet</returns>
		public override object GetValueDataRow(object sender, ICallBackDataRowProxyArgs contextArgs)
		{
			// Recuperation du schema contextArgs
			ISchemaEntity schemaEntity = contextArgs.Context.SchemaEntity;
			IMapColumn mapCol;

			// For an ignored property the column is found directly by name. Otherwise it comes
			// from the member's mapping description.
			if (contextArgs.PropertyIgnored)
			{
                mapCol = schemaEntity.GetMapColumn(contextArgs.ColumnName);
			}
			else
			{
                IMapMemberEntity mapDescriptionEntity = schemaEntity.GetMapDescriptionEntity(contextArgs.DescriptionMemberEntity);
                if (mapDescriptionEntity.IsMap)
				{
                    mapCol = mapDescriptionEntity.MapColumn;
				}
				else
				{
                    // A member with no mapped column yields DefaultValue without reading the row.
                    return contextArgs.DefaultValue;
				}
			}

			return GetValue(contextArgs, mapCol);
		}
	}
}
