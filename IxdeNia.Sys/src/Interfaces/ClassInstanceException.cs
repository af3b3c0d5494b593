/*
 * Serializable exception type for class-instance errors that adds no members to ITCException.
 */
using System;

namespace IxdeNia.Sys.Interfaces
{
    [Serializable]
    public class ClassInstanceException : ITCException
    {
        public ClassInstanceException() { }
        public ClassInstanceException(string message) : base(message) { }
        public ClassInstanceException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Deserialization constructor required by the Serializable exception pattern.
        /// </summary>
        protected ClassInstanceException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

}
