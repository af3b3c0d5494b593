/*
 * A serializable ITCException subtype with the usual four constructors, each forwarding straight
 * to the base; the protected one rebuilds an instance when it is deserialized.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Serialization;


namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    [Serializable()]
    public class PersistanceDataConstructeurException : ITCException
    {
        public PersistanceDataConstructeurException()
            : base()
        {
        }

        public PersistanceDataConstructeurException(String message)
            : base(message)
        {
        }

        public PersistanceDataConstructeurException(String message, Exception inner)
            : base(message, inner)
        {
        }
        protected PersistanceDataConstructeurException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
