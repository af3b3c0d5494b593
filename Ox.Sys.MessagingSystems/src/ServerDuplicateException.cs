namespace Ox.Sys.MessagingSystems
{

	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// Damn qu'il y a un serveur du meme nom.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
    [Serializable]
    public class ServerDuplicateException: MessagingSystemsException
    {
        /// <summary>Default Constructor.
        /// </summary>
        public ServerDuplicateException() { }

        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        public ServerDuplicateException(string message) : base(message) { }


        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        /// <param name="inner">inner exception.</param>
        public ServerDuplicateException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Default Constructor to use with serialization.
        /// </summary>
        protected ServerDuplicateException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        { }
    }
}
