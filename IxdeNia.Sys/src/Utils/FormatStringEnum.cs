using System.Runtime.CompilerServices;

namespace IxdeNia.Sys.Utils
{
    public enum FormatStringEnum
    {
        /// <summary>
        /// Letters match the standard enum format specifiers G, X, D and F.
        /// </summary>
        G = 0,      // string représentant une valeur d'énumeration numérique
        X = 1,      // valeur hexadécimale
        D = 2,      // valeur décimale
        F = 3       // Indique si l'énumération est un flag, ou contient des attributs de flag
    }
}
