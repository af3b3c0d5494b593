#region Using directives

using System;

using IxdeNia.Sys.Interfaces;

#endregion Using directives

namespace IxdeNia.Sys.ITCCollection.ITCGeneric {
    /// <summary>
    /// Interface définissant une liste en lazy évaluation
    /// </summary>
    /// <typeparam name="Item">Type des éléments dans la liste</typeparam>
    public interface IITCPredicate<Item> : IITCObject {

        #region Methodes

        /// <summary>
        /// Permet d’obtenir le premier éléments contenu dans une liste vérifiant un certains nombres de condition
        /// </summary>
        /// <returns>Premier éléments</returns>
        Item Find();

        /// <summary>
        /// Permet d’obtenir les éléments contenus dans une liste vérifiant un certains nombres de condition
        /// </summary>
        /// <returns>Eléments</returns>
        Item[] FindAll();

        #endregion
    }
}	// IxdeNia.Sys.ITCCollection.Generic
