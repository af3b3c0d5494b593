/*
 * Exception raised by the SQL Server error manager when no SqlException is found; each constructor
 * forwards to ITCException, and the protected one serves serialization.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.Drivers.SQLServer
{
    [Serializable]
    public class SQLServerErrorManagerException : ITCException
    {
        public SQLServerErrorManagerException() : base() { }
        public SQLServerErrorManagerException(string message) : base(message) { }
        public SQLServerErrorManagerException(string message, System.Exception inner) : base(message, inner) { }
        protected SQLServerErrorManagerException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
