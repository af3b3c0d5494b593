#region Using directives

using System.Collections;

using IxdeNia.Sys.Interfaces;

#endregion Using directives

namespace IxdeNia.Sys.ITCCollection {

	/// <summary>
	/// IList accessible des méthodes statiques.
	/// </summary>
	public interface IITCList : IITCMethodList, IList {
		
		#region Methodes

		/// <summary>
		/// Removes every item and returns them; the list is empty afterwards.
		/// </summary>
		object[] Extract();
		/// <summary>
		/// Removes the item at index and returns it, so later indexes shift down by one.
		/// </summary>
		object Extract(int index);

		#endregion

		#region Proprietes
		/// <summary>
		/// Index of the last item, which is Count minus one.
		/// </summary>
		int LastIndex { get ; }
		#endregion
	}


    /// <summary>
    /// Liste de méthodes helper permettant une manipulation indépendante de la liste.
    /// </summary>
    public interface IITCMethodList : IITCObject{

        #region Methodes

        /// <summary>
        /// Removes one item; returns false when it was not in the list.
        /// </summary>
        bool Extract(object item);
        /// <summary>
        /// With disposeAll true, the items are disposed as well as removed.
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
        object[] ToArray();

        #endregion
    }
}	// IxdeNia.Sys.ITCCollection
