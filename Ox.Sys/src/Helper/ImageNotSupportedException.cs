/*
 * Technical exception for an image that is not supported, deriving from OxTechnicalException with
 * the four standard constructors; the protected one rebuilds an instance during runtime
 * serialization.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.Sys.Helper
{
    [Serializable]
    public class ImageNotSupportedException : OxTechnicalException
    {
        public ImageNotSupportedException()
        {}
        public ImageNotSupportedException(string message) : base(message)
        {}
        public ImageNotSupportedException(string message, Exception inner) : base(message, inner)
        {}
        protected ImageNotSupportedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {}
    }
}
