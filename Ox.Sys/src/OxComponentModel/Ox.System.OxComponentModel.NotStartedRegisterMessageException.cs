/*
 * Serializable exception in the RegisterMessagesException family that offers the usual four
 * constructors, so a handler catching RegisterMessagesException also receives it.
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
    /// NotStartedRegisterMessageException
    /// </summary>
    [Serializable]
    public class NotStartedRegisterMessageException : RegisterMessagesException
    {
        /// <summary>
        /// Leaves the message and inner exception to the defaults of the base class.
        /// </summary>
        public NotStartedRegisterMessageException()
        {
        }

        public NotStartedRegisterMessageException(string message)
            : base(message)
        {
        }

        public NotStartedRegisterMessageException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Deserialization constructor, required by the Serializable attribute; it passes info and
        /// context straight to the base.
        /// </summary>
        protected NotStartedRegisterMessageException(
            SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }
    }
}
