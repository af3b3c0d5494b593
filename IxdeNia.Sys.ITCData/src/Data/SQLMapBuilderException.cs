/*
 * Defines the exception SQLMapBuilder throws when a count request lacks its class map or manager
 * driver.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCData.Data
{
    [global::System.Serializable]
    public class SQLMapBuilderException :ITCException
    {
        public SQLMapBuilderException() { }
        public SQLMapBuilderException(string message) : base(message) { }
        /// <summary>
        /// SQLMapBuilder passes an ITCArgNullException here as inner, naming the null argument.
        /// </summary>
        public SQLMapBuilderException(string message, Exception inner) : base(message, inner) { }
        protected SQLMapBuilderException(
        SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
