/*
 * Declares a serializable OxTechnicalException subtype that carries a message and an optional
 * inner exception; its protected constructor lets binary serialization rebuild it from
 * SerializationInfo.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.OxIO
{
    [Serializable]
    public class StreamObjectCompressMethodMandatoryException : OxTechnicalException
    {
        public StreamObjectCompressMethodMandatoryException() { }
        public StreamObjectCompressMethodMandatoryException(string message) : base(message) { }
        public StreamObjectCompressMethodMandatoryException(string message, Exception inner) : base(message, inner) { }
        protected StreamObjectCompressMethodMandatoryException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }
}
