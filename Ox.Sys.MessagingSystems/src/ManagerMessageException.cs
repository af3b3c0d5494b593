namespace Ox.Sys.MessagingSystems
{

	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// Manager server message exception.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
    [Serializable]
    public class ManagerMessageException: MessagingSystemsException
    {
        /// <summary>Default Constructor.
        /// </summary>
        public ManagerMessageException() { }

        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        public ManagerMessageException(string message) : base(message) { }

        /// <summary>Constructor of Exception.
        /// </summary>
        /// <param name="message">message error.</param>
        /// <param name="inner">inner exception.</param>
        public ManagerMessageException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Default Constructor to use with serialization.
        /// </summary>
        protected ManagerMessageException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        { }
    }
}
