/*
 * Base exception for enum conversion errors. ITCInvalideEnumConverterException derives from it, so
 * catching this type also catches invalid-type failures.
 */
using System;
using System.Runtime.Serialization;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [Serializable]
    public class ITCEnumConverterException : ITCException
    {
        public ITCEnumConverterException()
        {
        }

        public ITCEnumConverterException(string message)
            : base(message)
        {
        }

        public ITCEnumConverterException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor that goes with the Serializable attribute.
        /// </summary>
        protected ITCEnumConverterException(SerializationInfo info, StreamingContext context)
            : base( info, context)
        {
        }
    }
}
