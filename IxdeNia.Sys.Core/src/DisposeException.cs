/*
 * Exception raised when a dispose step fails; the event, explicit and garbage-collector dispose
 * exceptions derive from it, so one catch of this type covers them.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe DisposeException.
	/// </summary>
	[Serializable]
	public class DisposeException : ITCException
	{
		public DisposeException () 	: base ()
		{
		}
		public DisposeException (string message)  : base (message)
		{			
		}
		public DisposeException (string message, System.Exception inner)
			: base (message, inner)
		{			
		}
		protected DisposeException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
