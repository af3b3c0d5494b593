/*
 * Thrown by ITCAlphaNumValidator for a non-empty string that is not alphanumeric. It derives from
 * Exception directly, and InternalManagerValueConfiguration wraps it in
 * ValidateValueConfigurationException.
 */
using System;
using System.Runtime.Serialization;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [Serializable]
    public class AlphaNumValidatorException : Exception
    {
        public AlphaNumValidatorException()
        {
        }

        public AlphaNumValidatorException(string message)
            : base(message)
        {
        }

        public AlphaNumValidatorException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected AlphaNumValidatorException(SerializationInfo info, StreamingContext context)
            : base( info, context)
        {
        }
    }
}
