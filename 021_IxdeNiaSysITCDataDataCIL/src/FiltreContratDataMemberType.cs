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
        All = Field | Property | Method
    }
}
