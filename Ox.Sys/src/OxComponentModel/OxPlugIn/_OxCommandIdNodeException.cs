/*
 * Defines the exception types for command-id nodes and menu groups. The first three form a chain:
 * OxPlugInActionNodeNotDefinedException derives from OxLoaderPlugInNotDefinedException, which
 * derives from OxCommandIdNodeException. A catch for a base type in that chain therefore also
 * catches the more specific ones. OxDuplicateMenuGroupException derives from OxPlugInException
 * instead, so handlers for the node chain do not catch it. Each type has the standard four
 * constructors, including the protected serialization one that lets a [Serializable] exception be
 * rebuilt after crossing an application domain.
 */
using System;
using System.Runtime.Serialization;

using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [Serializable]
    public class OxCommandIdNodeException : OxTechnicalException
    {
        public OxCommandIdNodeException()
        { }

        public OxCommandIdNodeException(string message)
            : base(message)
        { }

        public OxCommandIdNodeException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Used when an instance of this type, or of one of the types derived from it, is
        /// deserialized, because each derived constructor chains to this one.
        /// </summary>
        protected OxCommandIdNodeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    [Serializable]
    public class OxLoaderPlugInNotDefinedException : OxCommandIdNodeException
    {
        public OxLoaderPlugInNotDefinedException()
        { }

        public OxLoaderPlugInNotDefinedException(string message)
            : base(message)
        { }

        public OxLoaderPlugInNotDefinedException(string message, Exception inner)
            : base(message, inner)
        { }

        protected OxLoaderPlugInNotDefinedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    [Serializable]
    public class OxPlugInActionNodeNotDefinedException : OxLoaderPlugInNotDefinedException
    {
        public OxPlugInActionNodeNotDefinedException()
        { }

        public OxPlugInActionNodeNotDefinedException(string message)
            : base(message)
        { }

        public OxPlugInActionNodeNotDefinedException(string message, Exception inner)
            : base(message, inner)
        { }

        protected OxPlugInActionNodeNotDefinedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    /// <summary>
    /// Sits outside the node chain above; catch it by its own type or as OxPlugInException.
    /// </summary>
    [Serializable]
    public class OxDuplicateMenuGroupException : OxPlugInException
    {
        public OxDuplicateMenuGroupException()
        { }

        public OxDuplicateMenuGroupException(string message)
            : base(message)
        { }

        public OxDuplicateMenuGroupException(string message, Exception inner)
            : base(message, inner)
        { }

        protected OxDuplicateMenuGroupException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
