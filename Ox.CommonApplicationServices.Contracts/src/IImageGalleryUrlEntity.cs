using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// represents an image stored on external virtual path
    /// Upon import an Url Gallery Entity the image will be updated will be copied to the importStream property and 
    /// will be updated and will be importated using the ulr as new refPath.
    /// The filesize will correjpond to the external image size.  
    /// The OxId will corresond to the crc32Code of the url.crc32Code.
    /// </summary>
    public partial interface IImageGalleryUrlEntity : IImageGalleryHeaderEntity
    {
        /// <summary>
        /// return or set the path for the virtul path
        /// </summary>
        string Url { get; set; }
    }
}
