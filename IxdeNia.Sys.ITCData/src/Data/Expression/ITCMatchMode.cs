using System;

namespace IxdeNia.Sys.ITCData.Data.Expression
{
    /// <summary>
    /// Mode de comparaison textuelle du LIKE : place les jokers "%" autour de la valeur
    /// </summary>
    [Serializable]
    public sealed class ITCMatchMode
    {
        private readonly string _Format;
        private readonly string _Name;

        private ITCMatchMode(string in_Name, string in_Format)
        {
            _Name = in_Name;
            _Format = in_Format;
        }

        /// <summary>Valeur exacte : "valeur"</summary>
        public static readonly ITCMatchMode Exact = new ITCMatchMode("Exact", "{0}");
        /// <summary>Commence par : "valeur%"</summary>
        public static readonly ITCMatchMode Start = new ITCMatchMode("Start", "{0}%");
        /// <summary>Finit par : "%valeur"</summary>
        public static readonly ITCMatchMode End = new ITCMatchMode("End", "%{0}");
        /// <summary>Contient : "%valeur%"</summary>
        public static readonly ITCMatchMode Anywhere = new ITCMatchMode("Anywhere", "%{0}%");

        /// <summary>
        /// Motif du LIKE pour la valeur
        /// </summary>
        public string ToMatchString(string in_Pattern)
        {
            return string.Format(_Format, in_Pattern);
        }

        public override string ToString()
        {
            return _Name;
        }
    }
}
