/*
 * ITCException subtype with the standard constructors, each forwarding unchanged to the base; it
 * adds no state, so only its type sets it apart in catch clauses.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe ITCNotImplementedException.
	/// </summary>
	[Serializable]
	public class ITCNotImplementedException : ITCException
	{
		public ITCNotImplementedException () 	: base ()
		{
		}
		public ITCNotImplementedException (string message)  : base (message)
		{			
		}
		public ITCNotImplementedException (string message, System.Exception inner)
			: base (message, inner)
		{			
		}
		protected ITCNotImplementedException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
