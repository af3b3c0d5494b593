/*
 * Serializable exception deriving from ITCException. Its constructors forward message and inner
 * exception, and the protected one supports deserialization.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration {
	using System;
	using System.Runtime.Serialization;

	[Serializable]
	public class ServiceConfigurationException : ITCException {
		public ServiceConfigurationException() {
		}

		public ServiceConfigurationException(string message)
			: base(message) {
		}

		public ServiceConfigurationException(string message, Exception inner)
			: base(message, inner) {
		}

		protected ServiceConfigurationException(
		  SerializationInfo info,
		  StreamingContext context)
			: base(info, context) {
		}
	}
}
