/*
 * Thrown by ITCStringFormat when a registered parameter's identifier does not occur in the
 * template, and the message lists the missing identifiers.
 */
namespace IxdeNia.Sys.Utils
{
	using System;
	using System.Runtime.Serialization;

	[Serializable()]
	public class StringFormatParamNotFoundException : StringFormatException
	{
		#region Constructors (4) 

		public StringFormatParamNotFoundException() : base() { }
		public StringFormatParamNotFoundException(string message): base(message) { }
		public StringFormatParamNotFoundException(string message, Exception inner) : base(message, inner) { }
		protected StringFormatParamNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion Constructors 
	}
}
