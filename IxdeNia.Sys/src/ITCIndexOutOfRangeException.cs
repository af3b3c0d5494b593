using System.Runtime.Serialization;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Erreur jetée quand c'est la logique de l'application qui a provoqué cet index hors limite.
	/// </summary>
	[System.Serializable()]
	public class ITCIndexOutOfRangeException : ITCException
	{
		/// <summary>
		/// Constructs a new exception with empty message, error number set to 0, TargetSite name set to empty, HelpLink string empty, and Source string empty.
		/// </summary>
		public ITCIndexOutOfRangeException() {}

		/// <summary>
		/// Constructs a new exception with the specified message, error number set to 0, TargetSite name set to empty, HelpLink string empty, and Source string empty.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public ITCIndexOutOfRangeException(string message):base(message){}
		
		/// <summary>
		/// Constructs a new exception with the specified message and inner exception error number set to 0, TargetSite name set to empty, HelpLink string empty, and Source string empty.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="inner">The exception that is the cause of the current exception.</param>
		public ITCIndexOutOfRangeException(string message, System.Exception inner):base(message, inner){}

		/// <summary>
		/// Constructeur pour désérialisation.
		/// </summary>
		/// <include file='Doc/Doc.xml' path='Doc/ExceptionProtectedDeserialisationCore/*'/>
		protected ITCIndexOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}
}
