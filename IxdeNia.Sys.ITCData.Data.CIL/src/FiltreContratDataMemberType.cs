using System;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    /// <summary>
    /// Flags enum, so the values are single bits that can be combined. Default and All are unions
    /// of those bits.
    /// </summary>
    [Serializable]
    [Flags]
    public enum FiltreContratDataMemberType
    {
        // Seulement les champs
        Field = 1,

        // Seulement les props
        Property =2 ,

        // Inutilisation
        Method = 4,

        // Champ ou Prop mais pas Méthode
        Default = Field | Property, 

        // Tous ce qui est article
        // N'accetps pas les constructeurs
        All = Field | Property | Method,

        // Other filters named by the contracts (they select no member kind: the contract's
        // properties are then looked up)

        AllFields = 0x8,

        DataMember = 0x10,

        Drop = 0x20,

        Exact = 0x40,

        Filterable = 0x80,

        ForWCF = 0x100,

        Get = 0x200,

        InAndOut = 0x400,

        Include = 0x800,

        IncludeByDefault = 0x1000,

        Match = 0x2000,

        NamesAndTypes = 0x4000,

        Protitx = 0x8000,

        ReadOnlyFiltered = 0x10000,

        Restriction = 0x20000,

        SelectOutputAndUpdateInput = 0x40000,

        Set = 0x80000,

        Strict = 0x100000,

        TypeFiltre = 0x200000,

        UnFiltered = 0x400000,

        AlwaysOn = 0x800000
    }
}
