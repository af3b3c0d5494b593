/*
 * Exposes an integer debug identifier on top of the disposable IITCObject contract.
 */
#region Using directives


using IxdeNia.Sys.Interfaces;

#endregion

namespace IxdeNia.Sys.ITCDiagnostics.ITCDebug {
	public interface IITCDebugId : IITCObject {

		#region Proprietes
		int DebugId { get; }
		#endregion Proprietes
	}
}	// IxdeNia.Sys.ITCDiagnostics.ITCDebug
