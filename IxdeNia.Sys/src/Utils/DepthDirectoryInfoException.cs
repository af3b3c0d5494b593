using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace IxdeNia.Sys.Utils
{
	/// <summary>
	/// Exception sur la profondeur de l'arborescence de répertoires.
	/// </summary>
	[Serializable()]
	public class DepthDirectoryInfoException : ITCException
	{
		/// <summary>
		/// Constructs a new exception with empty message, error number set to 0, TargetSite name set to empty, HelpLink string empty, and Source string empty.
		/// </summary>
		public DepthDirectoryInfoException() {}

		/// <summary>
		/// Constructs a new exception with the specified message, error number set to 0, TargetSite name set to empty, HelpLink string empty, and Source string empty.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public DepthDirectoryInfoException(string message):base(message){}

		/// <summary>
		/// Constructs a new exception with the specified message and inner exception error number set to 0, TargetSite name set to empty, HelpLink string empty, and Source string empty.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="inner">The exception that is the cause of the current exception.</param>
		public DepthDirectoryInfoException(string message, System.Exception inner):base(message, inner){}

		/// <summary>
		/// Constructeur pour désérialisation.
		/// </summary>
		/// <include file='Doc/Doc.xml' path='Doc/ExceptionProtectedDeserialisationCore/*'/>
		protected DepthDirectoryInfoException(SerializationInfo info, StreamingContext context) : base(info, context)
		{}
	}
}
