/*
 * Exception raised when one plug-in's metadata declares two action attributes with the same UId;
 * it adds only the standard exception constructors, including the serialization one.
 */
using System;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [Serializable]
    public class OxDuplicateActionException : OxPlugInException
    {
        public OxDuplicateActionException()
        {
        }

        public OxDuplicateActionException(string message)
            : base(message)
        {
        }

        public OxDuplicateActionException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected OxDuplicateActionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
