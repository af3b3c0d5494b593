/*
 * Declares two serializable exception types of the CIL layer, both deriving from ITCException and
 * offering the usual empty, message, message-plus-inner and serialization constructors.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;


namespace IxdeNia.Sys.ITCData.Data.CIL
{
    [Serializable]
    public class ITCTypeNonAccessibleException : ITCException
    {
        public ITCTypeNonAccessibleException()
            : base()
        {
        }

        public ITCTypeNonAccessibleException(String message)
            : base(message)
        {
        }

        public ITCTypeNonAccessibleException(String message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Used when a serialized exception is rebuilt; it only forwards to the base.
        /// </summary>
        protected ITCTypeNonAccessibleException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// ITCCILReadData.SetValues throws this type, wrapping whatever failed while reading data.
    /// </summary>
    [Serializable()]
    public class CILProviderReadDataException : ITCException
    {
        public CILProviderReadDataException()
            : base()
        {
        }

        public CILProviderReadDataException(String message)
            : base(message)
        {
        }

        public CILProviderReadDataException(String message, Exception inner)
            : base(message, inner)
        {
        }
        protected CILProviderReadDataException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
