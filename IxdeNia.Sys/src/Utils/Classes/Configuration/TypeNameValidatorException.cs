/*
 * Base of the ITCTypeNameValidator failures, deriving from Exception directly; catching it covers
 * both the length and the format exceptions.
 */
using System;
using System.Runtime.Serialization;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [Serializable]
    public class TypeNameValidatorException : Exception
    {
        public TypeNameValidatorException()
        {
        }

        public TypeNameValidatorException(string message)
            : base(message)
        {
        }

        public TypeNameValidatorException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor that goes with the Serializable attribute.
        /// </summary>
        protected TypeNameValidatorException(SerializationInfo info, StreamingContext context)
            : base( info, context)
        {
        }
    }
}
