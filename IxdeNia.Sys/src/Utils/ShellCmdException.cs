/*
 * Exception type for shell and process launch failures. ShellCmdUtils mostly returns it instead of
 * throwing it.
 */
namespace IxdeNia.Sys.Utils
{
	using System;
	using System.Runtime.Serialization;

	[Serializable()]
	public class ShellCmdException: ITCException
	{
		#region Constructors (4) 

		public ShellCmdException() : base() { }
		public ShellCmdException(string message): base(message) { }
		public ShellCmdException(string message, Exception inner) : base(message, inner) { }
		protected ShellCmdException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion Constructors 
	}
}
