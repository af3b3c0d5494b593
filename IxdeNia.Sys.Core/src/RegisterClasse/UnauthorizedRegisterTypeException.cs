/*
 * Serializable exception derived from ClassInfosException, whose constructors only forward their
 * arguments to the base.
 */
#region Using directives


using System;
using System.Runtime.Serialization;

#endregion Using directives

namespace IxdeNia.Sys.RegisterClasse {
	[Serializable]
	public class UnauthorizedRegisterTypeException : ClassInfosException {
		#region Constructor(s)
		public UnauthorizedRegisterTypeException()
			: base() { }

		public UnauthorizedRegisterTypeException(string message)
			: base(message) { }

		public UnauthorizedRegisterTypeException(string message, Exception inner)
			: base(message, inner) { }


		/// <summary>
		/// Serialization constructor, used to rebuild the exception from serialized data.
		/// </summary>
		protected UnauthorizedRegisterTypeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		#endregion
	}
}
