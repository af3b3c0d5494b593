/*
 * Thrown by ITCTypeNameValidator.CheckLength when a string is shorter than the minimum or longer
 * than the maximum; the message lists both bounds.
 */
using System;
using System.Runtime.Serialization;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [Serializable]
    public class TypeNameValidatorLengthException : TypeNameValidatorException
    {
        public TypeNameValidatorLengthException()
        {
        }

        public TypeNameValidatorLengthException(string message)
            : base(message)
        {
        }

        public TypeNameValidatorLengthException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor forwarding to TypeNameValidatorException.
        /// </summary>
        protected TypeNameValidatorLengthException(SerializationInfo info, StreamingContext context)
            : base( info, context)
        {
        }
    }
}
