namespace Ox.Sys.MessagingSystems
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// Exceptions technique en erreur.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
    [Serializable]
    public class MessageListenerException: MessagingSystemsException
    {
        /// <summary>Default Constructor.
        /// </summary>
        public MessageListenerException() { }

        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        public MessageListenerException(string message) : base(message) { }

        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        /// <param name="inner">inner exception.</param>
        public MessageListenerException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Default Constructor to use with serialization.
        /// </summary>
        protected MessageListenerException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        { }
    }
}
