/*
 * Null-argument exception built on ITCException rather than ArgumentNullException; the comparer
 * base throws it with the parameter name as its message.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe ITCArgNullException.
	/// </summary>
	[Serializable]
	public class ITCArgNullException : ITCException
	{
		/// <summary>
		/// Message and inner exception come from the error args, but the args are not kept, so Err
		/// stays null; unlike ITCException's matching constructor.
		/// </summary>
		public ITCArgNullException (ITCEventErrorsArgs Err)
			: base  (Err.Message, Err.E)
		{
		}
		public ITCArgNullException ()
		{
		}
		public ITCArgNullException (string message)  
			: base (message)
		{			
		}
		public ITCArgNullException (string message, System.Exception inner)
			: base (message, inner)
		{			
		}
		protected ITCArgNullException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
