#region Using directives


#endregion Using directives


namespace IxdeNia.Sys {
	/// <summary>
	/// Utilisé pour le type de Dispose d’un objet.
	/// </summary>
	public enum ITCDestroyType:int {
		/// <summary>
		/// Not destroyed.
		/// </summary>
		dt_None = 0,
		/// <summary>
		/// Finalized by the garbage collector.
		/// </summary>
		dt_GC = 1,
		/// <summary>
		/// Disposed explicitly.
		/// </summary>
		dt_Dispose = -1
	}

}	// End IxdeNia.Corlib
