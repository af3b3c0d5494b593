/*
 * Dispose failure thrown when a handler attached to Disposed or ExpliciteDisposed throws; it wraps
 * that handler's exception, and its constructors only forward to DisposeException.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe EventDisposeException.
	/// </summary>
	[Serializable]
	public class EventDisposeException : DisposeException
	{
		public EventDisposeException () 	: base ()
		{
		}
		public EventDisposeException (string message)  : base (message)
		{			
		}
		public EventDisposeException (string message, System.Exception inner)
			: base (message, inner)
		{			
		}
		protected EventDisposeException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
