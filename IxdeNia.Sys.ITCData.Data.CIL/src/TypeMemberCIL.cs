using System;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    /// <summary>
    /// Restreindre l'analyze de la structure d'un type par les membres.
    /// </summary>
    [Flags]
    public enum TypeMemberCIL
    {
        // Le type d'un champ
        Champ       = 1,
        // Une jointure est un type d'objet
        Jointure    = 2,
        // Une collection est dérivée de IList ou d'un autre type d'objet.
        Collection  = 4 ,
        // Un agrégat est un type d'objet pouvant être mappé sur sont parent
        Agregat     = 8,

        // Le paramètre par défault
        Defaut = Champ | Jointure
    }
}
