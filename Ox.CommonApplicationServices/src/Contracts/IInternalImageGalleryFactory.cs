/*
 * Internal contract for a factory that creates image gallery entities and must be disposed.
 */
using System;
using Ox.Sys.OxServices.Contracts;
 
namespace Ox.CommonApplicationServices.Contracts {
 
    internal interface IInternalImageGalleryFactory : IOxEntityFactory,IDisposable {

        IImageGalleryEntity NewImageGalleryEntity();
         
    }

}
