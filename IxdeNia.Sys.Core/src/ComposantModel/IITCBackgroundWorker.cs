#region Using directives

using IxdeNia.Sys.Config;

#endregion Using directives

namespace IxdeNia.Sys.ComposantModel {
	
	/// <summary>
	/// Contract handed to background work so it can report progress and be awaited;
	/// CancellationPending must be polled by the work itself.
	/// </summary>
	public interface IITCBackgroundWorker {

		#region Methodes

		/// <summary>
		/// The percent value is expected within 0 to 100.
		/// </summary>
		void ReportProgress(int percentProgress);
		/// <summary>
		/// userState travels with the progress report unchanged, so the receiver can tell reports
		/// apart.
		/// </summary>
		void ReportProgress(int percentProgress, object userState);
		/// <summary>
		/// Returns false when the timeout elapses before the work ends; true once it has finished.
		/// </summary>
		bool Join(int millisecondsTimeOut);
		/// <summary>
		/// Waits with no timeout, so it blocks until the work ends.
		/// </summary>
		void Join();

		#endregion Methodes


		/// <summary>
		/// Obtient une valeur indiquant si l’application a émis une requête d’abandon.
		/// </summary>
		bool CancellationPending { get; }
	}
}	// IxdeNia.Sys.ComposantModel
