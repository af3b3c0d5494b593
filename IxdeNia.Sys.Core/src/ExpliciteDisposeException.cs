/*
 * Sealed dispose failure for the explicit Dispose path, wrapping an exception thrown by an
 * ExpliciteDispose override; its constructors only forward, and the serialization one is public.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe ExpliciteDisposeException.
	/// </summary>
	[Serializable]
	public sealed class ExpliciteDisposeException : DisposeException
	{
		public ExpliciteDisposeException () 	: base ()
		{
		}
		public ExpliciteDisposeException (string message)  : base (message)
		{			
		}
		public ExpliciteDisposeException (string message, System.Exception inner)
			: base (message, inner)
		{			
		}
		public ExpliciteDisposeException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
