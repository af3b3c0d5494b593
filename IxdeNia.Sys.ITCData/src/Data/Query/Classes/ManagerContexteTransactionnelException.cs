/*
 * Serializable exception deriving from ITCException. The message and inner-exception constructors
 * forward to the base, and the protected constructor restores instances during deserialization.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Classes {
	using System;
	using System.Runtime.Serialization;

	[Serializable]
	public class ManagerContexteTransactionnelException : ITCException {
		public ManagerContexteTransactionnelException() {
		}

		public ManagerContexteTransactionnelException(string message)
			: base(message) {
		}

		public ManagerContexteTransactionnelException(string message, Exception inner)
			: base(message, inner) {
		}

		protected ManagerContexteTransactionnelException(
		  SerializationInfo info,
		  StreamingContext context)
			: base(info, context) {
		}
	}
}
