/*
 * Declares a serializable exception derived from ITCException that adds no members, so its
 * message, inner exception and serialized data all come from the base class.
 */
using System;
using System.Runtime.Serialization;


namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
	/// <summary>
	/// ITCJoinsException.
	/// </summary>
	[Serializable]
	public class ITCJoinsException : ITCException
	{
        /// <summary>
        /// These constructors only forward to ITCException.
        /// </summary>
        public ITCJoinsException() : base() {}
        
        public ITCJoinsException(string message) : base(message) {}

        public ITCJoinsException(string message, Exception inner) : base(message, inner) {}

		/// <summary>
		/// The formatter calls this protected constructor to rebuild the exception from serialized
		/// data, and deserializing this type fails without it.
		/// </summary>
		protected ITCJoinsException(
			SerializationInfo info, 
			StreamingContext context) : base(info, context) {}

	}
}
