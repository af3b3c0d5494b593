/*
 * Join between parent and child tables, each with an alias and join field, plus a TypeSQLJoin kind
 * and Identif; enumerating it yields IITCMapChamp items.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;

    public interface IITCMapJointure : System.Collections.Generic.IEnumerable<IITCMapChamp>
    {
        string AliasTableEnfant { get; }

        string AliasTableParent { get; }

        string ChampEnfant { get; }

        string ChampParent { get; }

        string Identif { get; }

        TypeSQLJoin Jointure { get; }

        string TableEnfant { get; }

        string TableParent { get; }
    }
}
