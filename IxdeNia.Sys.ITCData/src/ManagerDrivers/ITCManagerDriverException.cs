namespace IxdeNia.Sys.ITCData.ManagerDrivers
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Exception de connection naturelle
    /// </summary>
	[Serializable]
    public class ITCManagerDriverException : ITCException
    {

        /// <summary>
        /// Constructeur
        /// </summary>
        public ITCManagerDriverException()
            : base()
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
		/// <param name="message">A message about the exception.</param>
        public ITCManagerDriverException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
		/// <param name="message">A message about the exception.</param>
		/// <param name="inner">The exception that is the cause of the current exception.</param>
        public ITCManagerDriverException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
		/// <param name="info"> The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown. </param>
		/// <param name="context"> The <see cref="StreamingContext"/> that contains contextual information about the source or destination. </param>
        protected ITCManagerDriverException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
