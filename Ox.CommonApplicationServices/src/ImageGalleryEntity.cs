/*
 * An image gallery entry that holds its picture as a FileObject, written to XML as "MediaContent",
 * and can decode that picture into a System.Drawing.Image on demand. Every constructor passes its
 * arguments straight to the header base, which accepts a path and file, a file, a name, or a
 * stream with an optional leave-open flag. ImageInformations decodes from the file object's stream
 * on first use and caches the result, and ExpliciteDispose frees that cached image before the base
 * disposal runs. Through the interface, assigning an image whose send mode is Stream throws an
 * argument exception.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;


using Ox.Sys;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.OxIO;
using Ox.Sys.ModelException;

using IxdeNia.Sys.Utils;

using Ox.CommonApplicationServices.Contracts;


namespace Ox.CommonApplicationServices
{
    [Serializable()]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    [XmlRoot( "ImageGallery" )]
    [ServiceValidator( typeof( ImageGalleryValidator ) )]
    public class ImageGalleryEntity : ImageGalleryHeaderEntity, IImageGalleryEntity
    {
        /// <summary>
        /// Cached decoded image, marked NonSerialized so it is never persisted and starts null
        /// again after deserialization.
        /// </summary>
        [NonSerialized]
        private Image _ImageInformations;

        internal ImageGalleryEntity()
        {
        }

        internal ImageGalleryEntity( string refPath, FileInfo file )
            : base( refPath, file )
        {
        }

        internal ImageGalleryEntity( string fileName, Stream imageStream )
            : base( fileName, imageStream )
        {
        }

        internal ImageGalleryEntity( string fileName, Stream imageStream, bool leaveToOpen )
            : base( fileName, imageStream, leaveToOpen )
        {
        }

        internal ImageGalleryEntity( FileInfo fileInfo )
            : base( fileInfo )
        {
        }

        internal ImageGalleryEntity( string fileName )
            : base( fileName, false )
        {
        }

        #region Properties
        [XmlElement( "MediaContent", IsNullable = false )]
        public FileObject Image
        {
            get
            {
                return this.FileImageObject;
            }
            set
            {
                this.FileImageObject = value;
            }
        }

        [XmlIgnore()]        
        public Image ImageInformations
        {
            get
            {
                // Decoding happens only when a valid file object exists and nothing is cached yet;
                // with no valid file object the getter returns null, and once decoded the same
                // image is returned until disposal.
                if ( this.FileImageObject != null && this.FileImageObject.IsValid && this._ImageInformations == null )
                {
                    // Image.FromStream reads lazily from this stream, so the file object's stream
                    // has to stay open for as long as the cached image is used.
                    this._ImageInformations = System.Drawing.Image.FromStream( this.FileImageObject.ManagerStream.Flux, false, false );
                }
                return this._ImageInformations;
            }
        }
        #endregion Properties

        protected override void ExpliciteDispose()
        {
            try
            {
                // The field is cleared after freeing so the getter can never hand back a disposed
                // image; the finally block makes the base disposal run even if freeing throws.
                ClassUtils.FreeObject( _ImageInformations );
                _ImageInformations = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        IFileObject IImageGalleryEntity.Image
        {
            get
            {
                return this.Image;
            }
            set
            {
                // Null passes this check and clears the image; a non-null value that is not a
                // FileObject is stored as null because of the as cast.
                if ( value != null && value.SendMode == SendModeStream.Stream )
                {
                    throw new OxArgumentException( "Image Url" );
                }
                else
                {
                    this.Image = value as FileObject;
                }
            }
        }
    }
}
