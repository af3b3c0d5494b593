/*
 * Defines a small exception hierarchy for message listeners. MessageListenerException derives from
 * OxTechnicalException and the other three derive from it, so catching the base type covers them
 * all; each is serializable and has the usual four constructors.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;
namespace Ox.Sys.ApplicationDomain
{
    /// <summary>
    /// Carries no data of its own; only its type tells it apart from its siblings.
    /// </summary>
    [Serializable]
    public class ListenerAlreadyStartedException : MessageListenerException
    {
        public ListenerAlreadyStartedException()
        {
        }

        public ListenerAlreadyStartedException(string message) : base(message)
        {
        }

        public ListenerAlreadyStartedException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor; without it the exception could not be rebuilt after
        /// crossing a remoting or application domain boundary.
        /// </summary>
        protected ListenerAlreadyStartedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class ListenerIsStoppedException : MessageListenerException
    {
        public ListenerIsStoppedException()
        {
        }

        public ListenerIsStoppedException(string message) : base(message)
        {
        }

        public ListenerIsStoppedException(string message, Exception inner) : base(message, inner)
        {
        }

        protected ListenerIsStoppedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class ListenerStartedException : MessageListenerException
    {
        public ListenerStartedException()
        {
        }

        public ListenerStartedException(string message) : base(message)
        {
        }

        public ListenerStartedException(string message, Exception inner) : base(message, inner)
        {
        }

        protected ListenerStartedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class MessageListenerException : OxTechnicalException
    {
        public MessageListenerException()
        {
        }

        public MessageListenerException(string message) : base(message)
        {
        }

        public MessageListenerException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// The subclasses' deserialization constructors chain into this one, which hands the stored
        /// data on to OxTechnicalException.
        /// </summary>
        protected MessageListenerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
