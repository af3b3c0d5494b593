namespace Ox.Sys.MessagingSystems
{

	using System;
	using System.Runtime.Serialization;

    /// <summary>
    /// Server not found.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [Serializable]
    public class ServerNotFoundException : MessagingSystemsException
    {
        /// <summary>Default Constructor.
        /// </summary>
        public ServerNotFoundException() { }

        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        public ServerNotFoundException(string message) : base(message) { }

        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        /// <param name="inner">inner exception.</param>
        public ServerNotFoundException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Default Constructor to use with serialization.
        /// </summary>
        protected ServerNotFoundException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        { }
    }
}
