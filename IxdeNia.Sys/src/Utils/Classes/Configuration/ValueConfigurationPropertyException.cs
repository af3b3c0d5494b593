/*
 * Thrown by InternalManagerValueConfiguration when a required value is missing or an empty value
 * is not allowed. The message names the value identifier and the type.
 */
using System;
using System.Runtime.Serialization;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [Serializable]
    public class ValueConfigurationPropertyException : ITCException
    {
        public ValueConfigurationPropertyException()
        {
        }

        public ValueConfigurationPropertyException(string message)
            : base(message)
        {
        }

        public ValueConfigurationPropertyException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected ValueConfigurationPropertyException(SerializationInfo info, StreamingContext context)
            : base( info, context)
        {
        }
    }
}
