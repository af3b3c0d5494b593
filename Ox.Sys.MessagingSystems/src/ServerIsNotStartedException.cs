namespace Ox.Sys.MessagingSystems
{

	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// Server is not started exception.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
    [Serializable]
    public class ServerIsNotStartedException: ManagerMessageException
    {

        /// <summary>Default Constructor.
        /// </summary>
        public ServerIsNotStartedException() { }

        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        public ServerIsNotStartedException(string message) : base(message) { }

        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        /// <param name="inner">inner exception.</param>
        public ServerIsNotStartedException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Default Constructor to use with serialization.
        /// </summary>
        protected ServerIsNotStartedException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        { }
    }
}
