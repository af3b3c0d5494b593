#region Usings

using System;

#endregion

namespace IxdeNia.Sys {
    /// <summary>
    /// Permet de choisir le mode de recherche d’assemlbies.
    /// </summary>
    /// <remarks>
    /// On ne peux pas combiner les deux en tandems.
    /// </remarks>
    [Serializable]
    public enum SearchAssemblyMode {
        /// <summary>
        /// Les Assembly seront recherchées jusqu’à ce que la première soit trouvée, ensuite return la valeur.
        /// </summary>
        FirstFound = 0x00,

        /// <summary>
        /// Les Assembly seront recherchées en entiers, les doublons seront éliminés.
        /// </summary>
        Unic = 0x01,

        /// <summary>
        /// Same as FirstFound.
        /// </summary>
        OneFile = FirstFound,

        /// <summary>
        /// Same as Unic: every place is searched and a second file is an error.
        /// </summary>
        TrowErrorDuplicateFile = Unic
    } 
}
