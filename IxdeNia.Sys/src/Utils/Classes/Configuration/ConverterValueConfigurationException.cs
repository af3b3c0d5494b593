/*
 * Thrown by InternalManagerValueConfiguration when a converter cannot convert from string or fails
 * during conversion; in the latter case the converter's exception is kept as the inner exception.
 */
using System;
using System.Runtime.Serialization;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [Serializable]
    public class ConverterValueConfigurationException : ITCException
    {
        public ConverterValueConfigurationException()
        {
        }

        public ConverterValueConfigurationException(string message)
            : base(message)
        {
        }

        public ConverterValueConfigurationException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected ConverterValueConfigurationException(SerializationInfo info, StreamingContext context)
            : base( info, context)
        {
        }
    }
}
