/*
 * Identity event handler that runs synchronously and disables the runtime scheduler both before
 * the identity changes and on finalization; the identity-changed callbacks themselves do nothing.
 */
using System;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;

namespace Ox.Sys.OxServices.Scheduling {

	/// <summary>
	/// 
	/// Handler
	/// 
	/// </summary>
	internal sealed class RuntimeSchedulerHandler : AbstractIdentityEventsHandler {

		protected override Boolean AsyncMode {
			get { return false; }
		}

		protected override void DoAsyncIdentityChanged(object sender, IOxIdentityChangedArgs args) {
		}

		protected override void DoIdentityChanged(object sender, IOxIdentityChangedArgs args) {
		}

		protected override void OnFinalize(Object sender) {
			OxRuntimeScheduler.Enabled=false;
		}

		protected override void BeforeIdentityChanged(object sender, IOxIdentityChangedArgs args) {
			OxRuntimeScheduler.Enabled = false;
		}

	}
}
