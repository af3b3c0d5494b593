/*
 * Exception a message registry entry throws when a message is sent for dispatch but dispatch was
 * disabled or no handler type was registered. It derives from RegisterMessagesException, so a
 * catch on that base type also catches it.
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
    /// DispatchMessageException
    /// </summary>
    [Serializable]
    public class DispatchMessageException : RegisterMessagesException
    {
        public DispatchMessageException()
        {
        }

        public DispatchMessageException(string message)
            : base(message)
        {
        }

        public DispatchMessageException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor, needed because the class is marked Serializable; it hands
        /// info and context to the base.
        /// </summary>
        protected DispatchMessageException(
            SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }
    }
}
