/*
 * Exception raised for stored-procedure mapping problems, such as an inconsistent return-value
 * setup or a command that is not a stored procedure; the constructors forward to ITCException.
 */
namespace IxdeNia.Sys.ITCData.Data
{
    using System;
    using System.Runtime.Serialization;

    [Serializable()]
    public class MapStoredProcedureException : ITCException
    {
        public MapStoredProcedureException()
        {
        }

        public MapStoredProcedureException(string message) : base(message)
        {
        }

        public MapStoredProcedureException(string message, Exception inner) : base(message, inner)
        {
        }

        protected MapStoredProcedureException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
