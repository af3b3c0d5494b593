/*
 * Two serializable exception types built on ITCException, one for ITCDataTableUtils and one for
 * handling an ITCDataTableQuery. Each has the usual empty, message and message-with-inner
 * constructors.
 */
using System;

namespace IxdeNia.Sys.ITCData.Data.Query
{
    /// <summary>
    /// Exception sur l'utilisation de la class ITCDataTableUtils
    /// </summary>
    [Serializable]
    public class ITCDataTableUtilsException : ITCException
    {
        public ITCDataTableUtilsException() { }
        public ITCDataTableUtilsException(string message) : base(message) { }
        public ITCDataTableUtilsException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Serialization constructor. Deserialization calls it to rebuild the exception state
        /// through the base class.
        /// </summary>
        protected ITCDataTableUtilsException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Exception sur la gestion d'une ITCDataTableQuery
    /// </summary>
    [Serializable]
    public class ITCDataTableException : ITCException
    {
        public ITCDataTableException() { }
        public ITCDataTableException(string message) : base(message) { }
        public ITCDataTableException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Serialization constructor, with the same role as the one in ITCDataTableUtilsException.
        /// </summary>
        protected ITCDataTableException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }



}
