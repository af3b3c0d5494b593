/*
 * Thrown by the ITCEnumConverter constructor when its type argument is not an enum; derives from
 * ITCEnumConverterException.
 */
using System;
using System.Runtime.Serialization;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [Serializable]
    public class ITCInvalideEnumConverterException : ITCEnumConverterException
    {
        public ITCInvalideEnumConverterException()
        {
        }

        public ITCInvalideEnumConverterException(string message)
            : base(message)
        {
        }

        public ITCInvalideEnumConverterException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor, forwarding info and context to ITCEnumConverterException.
        /// </summary>
        protected ITCInvalideEnumConverterException(SerializationInfo info, StreamingContext context)
            : base( info, context)
        {
        }
    }
}
