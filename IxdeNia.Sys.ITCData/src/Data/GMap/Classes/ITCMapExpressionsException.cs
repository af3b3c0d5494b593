/*
 * Exception type for expression errors in the map classes, with the usual message, inner-exception
 * and serialization constructors. It derives from ITCException, so handlers for that base also
 * catch it.
 */
using System;


namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
	[global::System.Serializable]
	public class ITCMapExpressionsException : ITCException
	{
		public ITCMapExpressionsException() { }
		public ITCMapExpressionsException(string message) : base(message) { }
		public ITCMapExpressionsException(string message, System.Exception inner) : base(message, inner) { }
		protected ITCMapExpressionsException(
		  System.Runtime.Serialization.SerializationInfo info,
		  System.Runtime.Serialization.StreamingContext context)
			: base(info, context) { }
	}
}
