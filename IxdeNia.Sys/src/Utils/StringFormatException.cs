/*
 * Base exception for ITCStringFormat errors, with the standard constructor set including the
 * serialization one.
 */
namespace IxdeNia.Sys.Utils
{
	using System;
	using System.Runtime.Serialization;

	[Serializable()]
	public class StringFormatException : ITCException
	{
		#region Constructors (4) 

		public StringFormatException() : base() { }
		public StringFormatException(string message): base(message) { }
		public StringFormatException(string message, Exception inner) : base(message, inner) { }
		protected StringFormatException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion Constructors 
	}
}
