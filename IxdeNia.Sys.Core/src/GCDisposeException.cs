/*
 * Sealed dispose failure for the finalizer path, wrapping an exception thrown by a GCDispose
 * override; all its constructors only forward to DisposeException.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe GCDisposeException.
	/// </summary>
	[Serializable]
	public sealed class GCDisposeException : DisposeException
	{
		public GCDisposeException () 	: base ()
		{
		}
		public GCDisposeException (string message)  : base (message)
		{			
		}
		public GCDisposeException (string message, System.Exception inner)
			: base (message, inner)
		{			
		}
		public GCDisposeException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
