/*
 * Declares a serializable OxServiceException subtype. StreamObject.MapToWebNameEncoding throws it
 * for an unknown encoding name, with the Encoding.GetEncoding failure as the inner exception.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.OxIO
{
	[Serializable]
	public class StreamObjectWebNameEncodingException : OxServiceException
	{
		public StreamObjectWebNameEncodingException() { }
		public StreamObjectWebNameEncodingException(string message) : base(message) { }
		public StreamObjectWebNameEncodingException(string message, Exception inner) : base(message, inner) { }
		protected StreamObjectWebNameEncodingException(
		  SerializationInfo info,
		  StreamingContext context)
			: base(info, context) { }
	}
}
