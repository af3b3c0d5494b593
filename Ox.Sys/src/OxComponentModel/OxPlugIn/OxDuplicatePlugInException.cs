/*
 * Exception derived from OxPlugInException for a duplicate plug-in, with the usual message,
 * inner-exception and serialization constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
	[Serializable]
	public class OxDuplicatePlugInException : OxPlugInException
	{
		public OxDuplicatePlugInException() { }
		public OxDuplicatePlugInException(string message) : base(message) { }
		public OxDuplicatePlugInException(string message, Exception inner) : base(message, inner) { }
		/// <summary>
		/// Deserialization constructor, needed with Serializable.
		/// </summary>
		protected OxDuplicatePlugInException(
		  SerializationInfo info,
		  StreamingContext context)
			: base(info, context) { }
	}
}
