/*
 * Combinable inheritance flags; InheritedAll (0xff) sets all three named bits plus five unnamed
 * ones.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    using System;

    [Flags]
    public enum ParametreOverrideSQLListe
    {
        InheritedJointure = 1,
        InheritedChamps = 2,
        InheritedAgregatClasse = 4,
        InheritedAll = 0xff
    }
}
