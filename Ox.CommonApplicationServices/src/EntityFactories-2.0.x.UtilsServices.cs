/*
 * Defines the image-gallery factory, which wraps a stream or byte array as a FileObject image with
 * a media type. It also builds gallery entities from a file name, a FileInfo, a reference path
 * with a FileInfo, a stream, or a URL. Some overloads reduce the name with
 * FilesUtils.ExtractDirFileName before construction and others pass it unchanged, so the overload
 * chosen decides which name the entity receives. The shared instance is exposed as
 * EntityFactories.ImageGalleryFactory.
 */
using System;
using System.IO;

using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.OxIO;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices.Contracts;


namespace Ox.CommonApplicationServices
{
    public static partial class EntityFactories
    {
        private sealed class InnerImageGalleryFactory : AbstractEntityFactory<ImageGalleryEntity>, IImageGalleryFactory, IInternalImageGalleryFactory
        {
            /// <summary>
            /// Wraps the caller's stream in a FileObject tagged with mediaType; leaveToOpen is
            /// passed to the FileObject constructor as given.
            /// </summary>
            public IFileObject NewImage(Stream stream, String mediaType, Boolean leaveToOpen)
            {
                return new FileObject(stream, mediaType, leaveToOpen);
            }
            public IFileObject NewImage(Byte[] bytes, String mediaType)
            {
                return new FileObject(bytes, mediaType);
            }

            public IImageGalleryEntity NewImageGalleryEntity()
            {
                return new ImageGalleryEntity();
            }

            public IImageGalleryEntity NewImageGalleryEntity(string refPath, FileInfo file)
            {
                return new ImageGalleryEntity(refPath, file);
            }

            /// <summary>
            /// Unlike the three-argument overload below, this one runs fileName through
            /// FilesUtils.ExtractDirFileName first. The two overloads can therefore store different
            /// names for the same input.
            /// </summary>
            public IImageGalleryEntity NewImageGalleryEntity(string fileName, Stream imageStream)
            {
                return new ImageGalleryEntity(FilesUtils.ExtractDirFileName(fileName), imageStream);
            }


            public IImageGalleryEntity NewImageGalleryEntity(string fileName, Stream imageStream, bool leaveToOpen)
            {
                return new ImageGalleryEntity(fileName, imageStream, leaveToOpen);
            }

            /// <summary>
            /// The stored name is derived from fileInfo.FullName through
            /// FilesUtils.ExtractDirFileName, and the FileInfo itself is handed over too. A null
            /// fileInfo throws NullReferenceException at FullName.
            /// </summary>
            public IImageGalleryEntity NewImageGalleryEntity(FileInfo fileInfo)
            {
                var imageFileName = FilesUtils.ExtractDirFileName(fileInfo.FullName);
                return new ImageGalleryEntity(imageFileName, fileInfo);
            }

            public IImageGalleryEntity NewImageGalleryEntity(string fileName)
            {
                return new ImageGalleryEntity(fileName);
            }

            /// <summary>
            /// The URL forms build ImageGalleryUrlEntity, a different class from
            /// ImageGalleryEntity, returned as IImageGalleryUrlEntity.
            /// </summary>
            public IImageGalleryUrlEntity NewImageGalleryEntityFromUrl()
            {
                return new ImageGalleryUrlEntity();
            }

            public IImageGalleryUrlEntity NewImageGalleryEntityFromUrl(string url)
            {
                return new ImageGalleryUrlEntity(url);
            }

            public IImageGalleryIdEntity NewImageGalleryIdEntity()
            {
                return new ImageGalleryIdEntity();
            }
        }
    }
}
