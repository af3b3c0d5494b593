/*
 * ITCException subtype with the four standard exception constructors, each forwarding unchanged to
 * the base; it adds no state, so only its type sets it apart in catch clauses.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe FreeObjectRemotingServicesException.
	/// </summary>
	[Serializable]
	public class FreeObjectRemotingServicesException : ITCException
	{
		public FreeObjectRemotingServicesException () 	: base ()
		{
		}
		public FreeObjectRemotingServicesException (string message)  : base (message)
		{			
		}
		public FreeObjectRemotingServicesException (string message, System.Exception inner)
			: base (message, inner)
		{			
		}
		protected FreeObjectRemotingServicesException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
