/*
 * A handler that refuses its command by always throwing HandlerExecuteException naming
 * args.Commande.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Classes {
	using System;


	[Serializable]
	public sealed class ITCUnauthorizedTrigger : ITCAbstractHandlerQuery {

		protected sealed override void Handler(object sender, ITCHandlerQueryArgs args) {
			try {
				throw new HandlerExecuteException("Command not authorized : " + args.Commande.ToString());
			} finally {
				// The finally block runs before the exception leaves the method, so an open,
				// started transaction is rolled back first. A null or closed context is skipped.
				if (args.Context != null && args.Context.IsOpen && args.Context.TransactionStarted) {
					args.Context.Transaction_RollBack();
				}
			}
		}
	}
}
