/*
 * Dispatches scheduler messages: OxRegisterMessages resolves the message's type info, and its
 * identity id is matched against the constants below. The payload is then read as the type the
 * matching OxRuntimeScheduler call expects. Unmatched ids do nothing, and null is always returned.
 */
using System;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxServices.Scheduling {

	internal sealed class SchedulerHandlerMessages : OxObject, IOxHandlerMessage {

		public const String HaltTasks = "OxRuntimeScheduler.HaltTasks";
		public const String RestartScheduler = "OxRuntimeScheduler.RestartSchedule";
		public const String Start = "OxRuntimeScheduler.Start";
		public const String PurgeTaskHistories = "OxRuntimeScheduler.PurgeTaskHistories";
		public const String Enabled = "OxRuntimeScheduler.Enabled";
		public const String PurgeHistories = "OxRuntimeScheduler.PurgeHistories";

		#region IOxHandlerMessage Members

		public IResult Dispatch(object message) {
			IMessageTypeInfo info = OxRegisterMessages.GetMessageTypeInfo(message);
			switch (info.Identity.Id) {
				case HaltTasks:
					OxRuntimeScheduler.HaltTasks(info.ReadMessage<HaltTaskReason>(message));
					break;
				case RestartScheduler:
					// Restart ignores any payload and always uses HaltTaskReason.None.
					OxRuntimeScheduler.RestartScheduler(HaltTaskReason.None);
					break;
				case Start:
					OxRuntimeScheduler.Start();
					break;
				case PurgeTaskHistories:
					OxRuntimeScheduler.PurgeTaskHistories(info.ReadMessage<IOxScheduleTask>(message));
					break;
				case PurgeHistories:
					OxRuntimeScheduler.PurgeHistories();
					break;
				case Enabled:
					OxRuntimeScheduler.Enabled=info.ReadMessage<Boolean>(message);
					break;
			}
			return null;
		}

		#endregion

		public object SyncRoot {
			// Returns the same lock object that guards OxRuntimeScheduler's current provider.
			get { return OxRuntimeScheduler.InternalStaticObjectShync; }
		}

		public bool IsSynchronized {
			get { return true; }
		}
	}
}
