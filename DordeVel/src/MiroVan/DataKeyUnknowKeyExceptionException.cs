/*
 * Exception raised by the ITCDataKey indexer setter when the given name is not already one of the
 * key's names; each constructor only forwards to OxTechnicalException.
 */
using System;
using System.Runtime.Serialization;

namespace DordeVel.MiroVan
{
    [Serializable()]
    public class DataKeyUnknowKeyExceptionException : Ox.Sys.ModelException.OxTechnicalException
    {
        public DataKeyUnknowKeyExceptionException()
            : base()
        {
        }

        public DataKeyUnknowKeyExceptionException(string message)
            : base(message)
        {
        }

        public DataKeyUnknowKeyExceptionException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Serialization constructor, used when the exception is rebuilt from serialized data.
        /// </summary>
        protected DataKeyUnknowKeyExceptionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
