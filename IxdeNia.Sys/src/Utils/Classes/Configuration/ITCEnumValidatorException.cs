/*
 * Thrown by ITCAbstractEnumValidator when its EnumType is null or not an enum. It is also the base
 * of ITCInvalideEnumValidatorException, which is thrown for undefined values.
 */
using System;
using System.Runtime.Serialization;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [Serializable]
    public class ITCEnumValidatorException : ITCException
    {
        public ITCEnumValidatorException()
        {
        }

        public ITCEnumValidatorException(string message)
            : base(message)
        {
        }

        public ITCEnumValidatorException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor that goes with the Serializable attribute.
        /// </summary>
        protected ITCEnumValidatorException(SerializationInfo info, StreamingContext context)
            : base( info, context)
        {
        }
    }
}
