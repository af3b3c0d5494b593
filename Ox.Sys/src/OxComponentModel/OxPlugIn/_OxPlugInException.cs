/*
 * Two plug-in exceptions, one for a plug-in that is not defined and one for a plug-in that is not
 * loaded. Both derive directly from OxPlugInException, so a handler can catch each one separately
 * or both together. Each has the usual four constructors, and the protected one rebuilds the
 * exception from serialized data.
 */
using System;
using System.Runtime.Serialization;

using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [Serializable]
    public class OxPlugInNotDefinedException
        : OxPlugInException
    {
        public OxPlugInNotDefinedException()
        { }

        public OxPlugInNotDefinedException(string message)
            : base(message)
        { }

        public OxPlugInNotDefinedException(string message, Exception inner)
            : base(message, inner)
        { }

        protected OxPlugInNotDefinedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    [Serializable]
    public class OxPlugInNotLoadedException
        : OxPlugInException
    {
        public OxPlugInNotLoadedException()
        { }

        public OxPlugInNotLoadedException(string message)
            : base(message)
        { }

        public OxPlugInNotLoadedException(string message, Exception inner)
            : base(message, inner)
        { }

        protected OxPlugInNotLoadedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
