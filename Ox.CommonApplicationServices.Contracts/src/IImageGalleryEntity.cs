using System;
using System.Drawing;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.OxIO;
using System.IO;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Manges Image populated with image stream data
    /// </summary>
    public partial interface IImageGalleryEntity : IImageGalleryHeaderEntity
    {
        /// <summary>
        /// Return an image object from the image stream.
        /// </summary>
        Image ImageInformations { get; }

        /// <summary>
        /// Provides an temporary access to Image object.
        /// Passing an FileStream or an Image Object into this property will import the image (Name or Oxid Need to be setted)
        /// The Steam will be loaded intot the ImageStream Propertie.
        ///        
        /// </summary>
        IFileObject Image { get; set; }
    }
}
