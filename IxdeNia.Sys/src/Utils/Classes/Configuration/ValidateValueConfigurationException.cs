/*
 * Thrown by InternalManagerValueConfiguration when a validator cannot handle the value's type or
 * rejects the value. When the value is rejected, the validator's exception becomes the inner
 * exception.
 */
using System;
using System.Runtime.Serialization;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [Serializable]
    public class ValidateValueConfigurationException : ITCException
    {
        public ValidateValueConfigurationException()
        {
        }

        public ValidateValueConfigurationException(string message)
            : base(message)
        {
        }

        public ValidateValueConfigurationException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected ValidateValueConfigurationException(SerializationInfo info, StreamingContext context)
            : base( info, context)
        {
        }
    }
}
