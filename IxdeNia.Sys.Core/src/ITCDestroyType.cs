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
		dt_Dispose = -1,
		/// <summary>
		/// Way of destruction not given.
		/// </summary>
		NotSpecified = 2,
		/// <summary>
		/// Destroyed from inside (finalizer).
		/// </summary>
		Internal = 3,
		/// <summary>
		/// Destroyed from outside (Dispose call).
		/// </summary>
		Exteranl = 4,
		/// <summary>
		/// Any way of destruction.
		/// </summary>
		Any = 5,
		/// <summary>
		/// Destroyed explicitly.
		/// </summary>
		ExpliciteDestroy = 6,
		/// <summary>
		/// A singleton destroyed; combined with ExpliciteDisposed for an explicit Dispose.
		/// </summary>
		Singleton = 8,
		/// <summary>
		/// Flag added to Singleton when Dispose was called explicitly.
		/// </summary>
		ExpliciteDisposed = 16
	}

}	// End IxdeNia.Corlib
