/*
 * Declares a serializable OxTechnicalException subtype. StreamObject.CheckInstance creates one as
 * the error inside the ResultService it records when the media type is empty, rather than throwing
 * it.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.OxIO
{
    [Serializable]
	public class StreamObjectMediaTypeException : OxTechnicalException
    {
        public StreamObjectMediaTypeException() { }
        public StreamObjectMediaTypeException(string message) : base(message) { }
        public StreamObjectMediaTypeException(string message, Exception inner) : base(message, inner) { }
        protected StreamObjectMediaTypeException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }

}
