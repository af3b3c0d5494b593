namespace Ox.Sys.MessagingSystems
{
	using System;
	using System.Runtime.Serialization;

    /// <summary>
    /// Message listener not started.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [Serializable]
    public class MessageListenerNotStartedException : MessageListenerException
    {
        /// <summary>Default Constructor.
        /// </summary>
        public MessageListenerNotStartedException() { }

        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        public MessageListenerNotStartedException(string message) : base(message) { }

        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        /// <param name="inner">inner exception.</param>
        public MessageListenerNotStartedException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Default Constructor to use with serialization.
        /// </summary>
        protected MessageListenerNotStartedException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        { }
    }
}
