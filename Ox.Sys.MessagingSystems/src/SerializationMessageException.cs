namespace Ox.Sys.MessagingSystems
{
	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// Exception de type serialization.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
    [Serializable]
    public class SerializationMessageException: MessageListenerException
    {
        /// <summary>Default Constructor.
        /// </summary>
        public SerializationMessageException() { }

        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        public SerializationMessageException(string message) : base(message) { }


        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        /// <param name="inner">inner exception.</param>
        public SerializationMessageException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Default Constructor to use with serialization.
        /// </summary>
        protected SerializationMessageException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        { }
    }
}
