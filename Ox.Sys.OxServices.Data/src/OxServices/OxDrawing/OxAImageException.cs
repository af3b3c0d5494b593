/*
 * Exception types raised by OxAImage, all derived from OxAImageException and through it from
 * OxTechnicalException. Each one has message, inner-exception and serialization constructors, so
 * it stays Serializable. CheckIOxAImageSource builds the Ctor and Technical types by reflection
 * from their message constructors.
 */
using System;
using Ox.Sys.ModelException;
using System.Runtime.Serialization;

namespace Ox.Sys.OxServices.OxDrawing
{
    [Serializable]
    public class OxAImageException : OxTechnicalException
    {
        public OxAImageException() { }
        public OxAImageException(string message) : base(message) { }
        public OxAImageException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Used when a serialized instance is read back.
        /// </summary>
        protected OxAImageException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Raised for unknown load or clone modes, failed source checks, failed reloads, unsupported
    /// byte arrays and null factory arguments.
    /// </summary>
    [Serializable]
    public class OxAImageTechnicalException : OxAImageException
    {
        public OxAImageTechnicalException() { }
        public OxAImageTechnicalException(string message) : base(message) { }
        public OxAImageTechnicalException(string message, Exception inner) : base(message, inner) { }
        protected OxAImageTechnicalException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Raised by the OxAImage constructors and NewAImage for null or invalid arguments, including a
    /// non-error result given to the error constructor.
    /// </summary>
    [Serializable]
    public class OxAImageCtorException : OxAImageException
    {
        public OxAImageCtorException() { }
        public OxAImageCtorException(string message) : base(message) { }
        public OxAImageCtorException(string message, Exception inner) : base(message, inner) { }
        protected OxAImageCtorException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Raised when an owner or an image owner is disposed while an OxAImage is still attached to
    /// it.
    /// </summary>
    [Serializable]
    public class OxAImageMemoryLeakException : OxAImageException
    {
        public OxAImageMemoryLeakException() { }
        public OxAImageMemoryLeakException(string message) : base(message) { }
        public OxAImageMemoryLeakException(string message, Exception inner) : base(message, inner) { }
        protected OxAImageMemoryLeakException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Raised for operations the load mode forbids, such as reloading a ByRef image, cloning into
    /// FileStream or calling Clone().
    /// </summary>
    [Serializable]
    public class OxAImageUnauthorizedException : OxAImageException
    {
        public OxAImageUnauthorizedException() { }
        public OxAImageUnauthorizedException(string message) : base(message) { }
        public OxAImageUnauthorizedException(string message, Exception inner) : base(message, inner) { }
        protected OxAImageUnauthorizedException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Raised when the held stream result is disposed from outside the class.
    /// </summary>
    [Serializable]
    public class OxAImageDataResultLockException : OxAImageException
    {
        public OxAImageDataResultLockException() { }
        public OxAImageDataResultLockException(string message) : base(message) { }
        public OxAImageDataResultLockException(string message, Exception inner) : base(message, inner) { }
        protected OxAImageDataResultLockException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Raised when an OxAImage is disposed by anything but its owner, or when a caller that does
    /// not own the image asks to extract it.
    /// </summary>
    [Serializable]
    public class OxAImageLockException : OxAImageException
    {
        public OxAImageLockException() { }
        public OxAImageLockException(string message) : base(message) { }
        public OxAImageLockException(string message, Exception inner) : base(message, inner) { }
        protected OxAImageLockException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }

    [Serializable]
    public class OxAImageGCDisposeException : OxAImageException
    {
        public OxAImageGCDisposeException() { }
        public OxAImageGCDisposeException(string message) : base(message) { }
        public OxAImageGCDisposeException(string message, Exception inner) : base(message, inner) { }
        protected OxAImageGCDisposeException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }
}
