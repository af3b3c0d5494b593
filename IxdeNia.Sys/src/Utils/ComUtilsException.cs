using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.Utils
{
	/// <summary>
	/// Exception jetée dans les utilitaires COM
	/// </summary>
	[Serializable()]
	public class ComUtilsException : ITCException
	{
		/// <summary>
		/// Constructs a new exception with empty message, error number set to 0, TargetSite name set to empty, HelpLink string empty, and Source string empty.
		/// </summary>
		public ComUtilsException() {}

		/// <summary>
		/// Constructs a new exception with the specified message, error number set to 0, TargetSite name set to empty, HelpLink string empty, and Source string empty.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public ComUtilsException(string message):base(message){}

		/// <summary>
		/// Constructs a new exception with the specified message and inner exception error number set to 0, TargetSite name set to empty, HelpLink string empty, and Source string empty.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="inner">The exception that is the cause of the current exception.</param>
		public ComUtilsException(string message, Exception inner):base(message, inner){}

		/// <summary>
		/// Constructeur pour désérialisation.
		/// </summary>
		/// <include file='Doc/Doc.xml' path='Doc/ExceptionProtectedDeserialisationCore/*'/>
		protected ComUtilsException(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}

}
