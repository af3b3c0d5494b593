/*
 * Serializable RegistrySystemException subtype. Every constructor forwards to the base, including
 * the one that takes ITCEventErrorsArgs.
 */
#region Using directives

using System;
using System.Runtime.Serialization;

#endregion Using directives

namespace IxdeNia.Sys.RegisterClasse {
	[Serializable]
	public class UninitializedRegisterClassException : RegistrySystemException {
		#region Constructor(s)
		public UninitializedRegisterClassException()
			: base() { }

		public UninitializedRegisterClassException(string message)
			: base(message) { }

		public UninitializedRegisterClassException(string message, Exception inner)
			: base(message, inner) { }


		/// <summary>
		/// Serialization constructor, used to rebuild the exception from serialized data.
		/// </summary>
		protected UninitializedRegisterClassException(SerializationInfo info, StreamingContext context)
			: base(info, context) { }
		#endregion

		/// <summary>
		/// Builds the exception from error-event arguments, which are passed unchanged to the base.
		/// </summary>
		public UninitializedRegisterClassException(ITCEventErrorsArgs Err)
			: base(Err) { }

	}
}
