/*
 * Defines the base exception for data table query errors; it adds no state and passes every
 * constructor argument to ITCException.
 */
using IxdeNia.Sys;
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCData.Data.Query
{
    [global::System.Serializable]
    public class DataTableQueryException : ITCException
    {
        public DataTableQueryException() { }
        public DataTableQueryException(string message) : base(message) { }
        public DataTableQueryException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Restores the exception from serialized data.
        /// </summary>
        protected DataTableQueryException(
        SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
