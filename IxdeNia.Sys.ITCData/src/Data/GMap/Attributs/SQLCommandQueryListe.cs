/*
 * Groups the update or delete query-list attributes of a mapped class in a dictionary keyed by
 * each attribute's Name. The two factories read the attributes from MapType and return null unless
 * CollectionUtils.IsElementArray accepts the array.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
	/// <summary>
	/// Description résumée de SQLCommandQueryListe.
	/// </summary>
	[Serializable]
	internal sealed class SQLCommandQueryListe : Dictionary<string,SQLCommandQueryListeAttribute>
	{


		internal SQLCommandQueryListe()
			:base()
		{

		}


	    /// <summary>
	    /// Each rule is bound to the map class through SetWhereMapFields before it is stored.
	    /// Dictionary.Add throws if two rules share a Name.
	    /// </summary>
	    private SQLCommandQueryListe(ITCMapClasse mapClass, SQLCommandQueryListeAttribute[] rules)
			: this()
		{
			foreach (SQLCommandQueryListeAttribute r in rules)
			{
                r.SetWhereMapFields(mapClass);
				base.Add(r.Name, r);
			}
		}

		

		internal static SQLCommandQueryListe SQLCQL_Delete(ITCMapClasse mapClass)
		{
			SQLDeleteCommandQueryListeAttribute[] rule = StandardAttributeUtils.GetCustomAttributes<SQLDeleteCommandQueryListeAttribute, Type>(mapClass.MapType);
			return CollectionUtils.IsElementArray(rule) ? new SQLCommandQueryListe( mapClass, rule) : null;

		}

		internal static SQLCommandQueryListe SQLCQL_Update(ITCMapClasse mapClass)
		{
			SQLUpdateCommandQueryListeAttribute[] rule = StandardAttributeUtils.GetCustomAttributes<SQLUpdateCommandQueryListeAttribute, Type>(mapClass.MapType);
			return CollectionUtils.IsElementArray(rule) ? new SQLCommandQueryListe( mapClass, rule) : null;

		}

	}
}
