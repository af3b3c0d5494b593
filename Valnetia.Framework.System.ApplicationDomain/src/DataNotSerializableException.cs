/*
 * Serializable exception derived from OxAppDomainException with the four usual constructors; the
 * protected one lets the formatter rebuild it after it crosses an application domain boundary.
 */
using System;
using System.Runtime.Serialization;
namespace Ox.Sys.ApplicationDomain
{
    [Serializable]
    public class DataNotSerializableException : OxAppDomainException
    {
        public DataNotSerializableException()
        {
        }

        public DataNotSerializableException(string message) : base(message)
        {
        }

        public DataNotSerializableException(string message, Exception inner) : base(message, inner)
        {
        }

        protected DataNotSerializableException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
