/*
 * Serializable exception in the RegisterMessagesException family with the usual four constructors,
 * so a catch on RegisterMessagesException also handles it.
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
    /// UnauthorizedRegistrationMessageException
    /// </summary>
    [Serializable]
    public class UnauthorizedRegistrationMessageException : RegisterMessagesException
    {        
        /// <summary>
        /// Leaves the message and inner exception to the defaults of the base class.
        /// </summary>
        public UnauthorizedRegistrationMessageException()
        {
        }

        public UnauthorizedRegistrationMessageException(string message)
            : base(message)
        {
        }

        public UnauthorizedRegistrationMessageException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Deserialization constructor, required by the Serializable attribute; derived classes
        /// chain to it and it passes info and context to the base.
        /// </summary>
        protected UnauthorizedRegistrationMessageException(
            SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }
    }
}
