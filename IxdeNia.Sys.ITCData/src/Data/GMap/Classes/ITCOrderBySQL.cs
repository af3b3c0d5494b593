/*
 * Builds the SQL ordering column for an ordering declared through OrderBySQLAttribute, accepting
 * only members that are not joins.
 */
using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    [Serializable]
    public sealed class ITCOrderBySQL : ITCAbstractOrderByMap
    {
        const string STR_MapChampIsIITCMapChampJoinNotSupported = "mapChamp is IITCMapChampJoin not supported : ";
        protected internal override ITCSQLChampOrderBy NewSQLChampOrderBy(IITCMapChamp mapChamp)
        {
            // A joined member is refused with an ITCException naming it; any other member maps to
            // its owner's table with no alias, its SQL column name and its member name.
            if (mapChamp is IITCMapChampJoin) throw new ITCException(STR_MapChampIsIITCMapChampJoinNotSupported + mapChamp.Name);
            return new ITCSQLChampOrderBy(mapChamp.Owner.TableName, string.Empty, mapChamp.SqlFieldName, mapChamp.Name);
        }

        public ITCOrderBySQL(string name, TypeOrderBy typeOrderBy)
            : base(name, typeOrderBy) { }

    }
}
