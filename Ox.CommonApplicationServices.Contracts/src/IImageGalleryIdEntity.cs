using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.OxIO;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Identity properties of imageGalleryEntity
    /// </summary>
    public partial interface IImageGalleryIdEntity : IValnetiaEntity
    {
        /// <summary>
        /// Return or set the File Name 
        /// </summary>
        string FileName { get; set; }

        /// <summary>
        /// return or set the name
        /// </summary>
        string Name { get; set; }
            

        /// <summary>
        /// Return of set the image Url (readonly)
        /// </summary>
        string ImageUrl { get; set; }

        /// <summary>
        /// Return or set the image size
        /// </summary>
        int? FileSize { get; set; }
    }
}
