namespace IxdeNia.Sys.Utils
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// Raised when the template given to ITCStringFormat is null or empty.
	/// </summary>
	[Serializable()]
	public class FormatEmptyStringFormatException : StringFormatException
	{
		public FormatEmptyStringFormatException() : base() { }
		public FormatEmptyStringFormatException(string message): base(message) { }
		public FormatEmptyStringFormatException(string message, Exception inner) : base(message, inner) { }
		protected FormatEmptyStringFormatException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
