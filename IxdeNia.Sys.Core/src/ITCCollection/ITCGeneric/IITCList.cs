#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;

using IxdeNia.Sys.Interfaces;

#endregion Using directives

namespace IxdeNia.Sys.ITCCollection.ITCGeneric {

	/// <summary>
	/// IList accessible des méthodes statiques.
	/// </summary>
    public interface IITCList<T> : IITCMethodList<T>, IList<T>
		where T : IDisposable {

		#region Methodes

		/// <summary>
		/// Removes and returns all items; ownership of their disposal passes to the caller.
		/// </summary>
		T[] Extract();
		/// <summary>
		/// Removes the item at index and hands it to the caller without disposing it.
		/// </summary>
		T Extract(int index);
	    /// <summary>
	    /// Looks up by key rather than by item, unlike the Contains inherited from IList.
	    /// </summary>
	    bool Contains(object key);

		/// <summary>
		/// Finds an Item in the collection.
		/// </summary>
		/// <param name="key">Key of the Item you are looking for</param>
		/// <returns>DbGeneric the item if it found. Returns null if not.</returns>
		T Find(object key);

		/// <summary>
		/// Finds all occurrences an Item in the collection based on its key.
		/// </summary>
		/// <param name="key">Key to look for.</param>
		/// <returns>Enumerable list of all items in the collection with the given
		/// key or null if nothing is found.</returns>
		T[] FindAll(object key);
	    
		#endregion

		#region Proprietes

		/// <summary>
		/// Count minus one.
		/// </summary>
		int LastIndex { get ; }

		#endregion
	}

    /// <summary>
    /// Liste de méthodes helper permettant une manipulation indépendante de la liste.
    /// </summary>
    public interface IITCMethodList<T> : IITCObject, IITCSyncClasse {

        #region Methodes

        /// <summary>
        /// Returns false when the item was absent.
        /// </summary>
        bool Extract(T item);
        /// <summary>
        /// Items are IDisposable; pass true to dispose them while clearing.
        /// </summary>
        void Clear(bool disposeAll);

        #endregion

        #region Proprietes

        /// <summary>
        /// Liste vide.
        /// </summary>
        bool IsEmpty { get; }
        
        /// <summary>
        /// Copie la liste dans un tableau.
        /// </summary>
        T[] ToArray();

        #endregion
    }
}	// IxdeNia.Sys.ITCCollection.Generic
