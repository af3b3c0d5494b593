/*
 * Thrown by InternalManagerValueConfiguration when the converter type name from
 * TypeConfigurationValueConverterAttribute cannot be resolved to a type. The message carries the
 * unresolved name.
 */
using System;
using System.Runtime.Serialization;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [Serializable]
    public class TypeConfigurationValueConverterAttributeException : ITCException
    {
        public TypeConfigurationValueConverterAttributeException()
        {
        }

        public TypeConfigurationValueConverterAttributeException(string message)
            : base(message)
        {
        }

        public TypeConfigurationValueConverterAttributeException(string message, Exception inner)
            :base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor that goes with the Serializable attribute.
        /// </summary>
        protected TypeConfigurationValueConverterAttributeException(SerializationInfo info, StreamingContext context)
            : base( info, context)
        {
        }
    }
}
