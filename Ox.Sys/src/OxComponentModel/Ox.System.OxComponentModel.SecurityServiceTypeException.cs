/*
 * Exception for service type security failures. It derives from OxServiceTypeException, so
 * handlers for that type also catch it, and its constructors only forward to the base.
 */
using System;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Utils;
using System.Runtime.Serialization;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    public class OxSecurityServiceTypeException
        : OxServiceTypeException
    {
        public OxSecurityServiceTypeException()
        {
        }

        public OxSecurityServiceTypeException(string message)
            : base(message)
        {
        }

        public OxSecurityServiceTypeException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Used by serialization to rebuild the exception.
        /// </summary>
        protected OxSecurityServiceTypeException(
            SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }
    }
}
