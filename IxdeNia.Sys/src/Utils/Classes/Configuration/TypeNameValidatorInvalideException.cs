/*
 * Thrown by ITCTypeNameValidator when a string fails RegexUtils.IsFullNameTypeValide. Since length
 * is checked first, this exception means the length bounds were met.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [Serializable]
    public class TypeNameValidatorInvalideException : TypeNameValidatorException
    {
        public TypeNameValidatorInvalideException()
        {
        }

        public TypeNameValidatorInvalideException(string message)
            : base(message)
        {
        }

        public TypeNameValidatorInvalideException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor forwarding to TypeNameValidatorException.
        /// </summary>
        protected TypeNameValidatorInvalideException(SerializationInfo info, StreamingContext context)
            : base( info, context)
        {
        }
    }
}
