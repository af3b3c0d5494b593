/*
 * Exception derived from OxPlugInException for an invalid processor handler, offering the usual
 * message, inner-exception and serialization constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
	[Serializable]
	public class OxInvalidProcessorHandlerException : OxPlugInException
	{
		public OxInvalidProcessorHandlerException() { }
		public OxInvalidProcessorHandlerException(string message) : base(message) { }
		public OxInvalidProcessorHandlerException(string message, Exception inner) : base(message, inner) { }
		/// <summary>
		/// Deserialization constructor paired with Serializable.
		/// </summary>
		protected OxInvalidProcessorHandlerException(
		  SerializationInfo info,
		  StreamingContext context)
			: base(info, context) { }
	}
}
