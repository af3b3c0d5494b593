/*
 * Defines a narrower exception for stored procedure execution; because it derives from
 * DataTableQueryException, handlers for that base type also catch it.
 */
using IxdeNia.Sys;
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCData.Data.Query
{
    [global::System.Serializable]
    public class DataTableQueryExecStoredProcedureException : DataTableQueryException
    {
        public DataTableQueryExecStoredProcedureException() { }
        public DataTableQueryExecStoredProcedureException(string message) : base(message) { }
        /// <summary>
        /// Keeps the original exception as InnerException, so the underlying cause survives the
        /// wrapping.
        /// </summary>
        public DataTableQueryExecStoredProcedureException(string message, Exception inner) : base(message, inner) { }
        protected DataTableQueryExecStoredProcedureException(
        SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
