/*
 * Builds, for each mapped member of a named ordering, the ITCSQLChampOrderBy that describes it.
 * Table and alias come from the join for joined members and from the owning class otherwise.
 */
using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.Classes;

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    [Serializable]
    public sealed class ITCOrderByMap : ITCAbstractOrderByMap
    {
        public ITCOrderByMap(string name, TypeOrderBy typeOrderBy)
            : base(name, typeOrderBy) { }

        protected internal override ITCSQLChampOrderBy NewSQLChampOrderBy(IITCMapChamp mapChamp)
        {
            ITCSQLChampOrderBy champOrderBy;
            // Joined members use the join's table name and alias, plus the wrapped member's SQL
            // column name and member name.
            if (mapChamp is IITCMapChampJoin)
            {
                champOrderBy = new ITCSQLChampOrderBy(
                    ((IITCMapChampJoin)mapChamp).TableName,
                    ((IITCMapChampJoin)mapChamp).AliasTable,
                    ((IITCMapChampJoin)mapChamp).MapObject.SqlFieldName,
                    ((IITCMapChampJoin)mapChamp).MapObject.Name);
            }
            else
            {
                // Plain members get the owner's table, no alias, and the SQL column name as both
                // third and fourth argument, whereas ITCOrderBySQL passes the member name fourth.
                champOrderBy = new ITCSQLChampOrderBy(
                    mapChamp.Owner.TableName,
                    string.Empty,
                    mapChamp.SqlFieldName, mapChamp.SqlFieldName);
            }
            return champOrderBy;
        }
    }
}
