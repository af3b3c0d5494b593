namespace Ox.Sys.MessagingSystems
{

	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// Server si already started exception.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
    [Serializable]
    public class ServerIsAlreadyStartedException: ManagerMessageException
    {
        /// <summary>Default Constructor.
        /// </summary>
        public ServerIsAlreadyStartedException() { }

        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        public ServerIsAlreadyStartedException(string message) : base(message) { }


        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        /// <param name="inner">inner exception.</param>
        public ServerIsAlreadyStartedException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Default Constructor to use with serialization.
        /// </summary>
        protected ServerIsAlreadyStartedException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        { }
    }
}
