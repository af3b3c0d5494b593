/*
 * Exception for image gallery entity errors, built on OxServiceException with the usual
 * constructors; the protected one rebuilds an instance from serialized data when it crosses a
 * serialization boundary.
 */
using System;
using System.Runtime.Serialization;

using Ox.Sys.ModelException;

namespace Ox.CommonApplicationServices
{
    [Serializable]
    public class ImageGalleryEntityException : OxServiceException
    {
        public ImageGalleryEntityException()
            : base( )
        {
        }

        public ImageGalleryEntityException( string message )
            : base( message )
        {
        }

        public ImageGalleryEntityException( string message, Exception inner )
            : base( message, inner )
        {
        }

        protected ImageGalleryEntityException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }
    }
}
