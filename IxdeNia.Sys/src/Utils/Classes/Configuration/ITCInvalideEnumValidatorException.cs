/*
 * Thrown by ITCAbstractEnumValidator.Validate when a non-null value is not defined in EnumType.
 * The message holds the validator type, the value and its runtime type.
 */
using System;
using System.Runtime.Serialization;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [Serializable]
    public class ITCInvalideEnumValidatorException : ITCEnumValidatorException
    {
        public ITCInvalideEnumValidatorException()
        {
        }

        public ITCInvalideEnumValidatorException(string message)
            : base(message)
        {
        }

        public ITCInvalideEnumValidatorException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor that goes with the Serializable attribute.
        /// </summary>
        protected ITCInvalideEnumValidatorException(SerializationInfo info, StreamingContext context)
            : base( info, context)
        {
        }
    }
}
