/*
 * Exception OxMessage<T> throws when resolving its id fails; the lookup error is kept as the inner
 * exception and its message is reused.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using System.Runtime.Serialization;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// NullableMessageException
    /// </summary>
    [Serializable]
    public sealed class NullableMessageException
        : RegisterMessagesException
    {
        public NullableMessageException()
        {
        }

        public NullableMessageException(string message)
            : base(message)
        {
        }

        public NullableMessageException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// The class is sealed, so the deserialization constructor is public rather than protected;
        /// it chains to the base.
        /// </summary>
        public NullableMessageException(
            SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }
    }
}
