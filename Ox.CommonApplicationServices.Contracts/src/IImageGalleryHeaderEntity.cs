using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.OxIO;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Class represent an image gallery part of properties of imageGalleryEntity
    /// </summary>
    public partial interface IImageGalleryHeaderEntity : IImageGalleryIdEntity, IGetFileObject
    {
        /// <summary>
        /// Return and set category
        /// </summary>
        ICategoryEntity Category { get; set; }

        /// <summary>
        /// Return or Set the RefPathFileName
        /// </summary>
        string RefPathFileName { get; set; }

        /// <summary>
        /// Read-only result of the image check; ResultValidationImage gives the details.
        /// </summary>
        bool IsValidImage { get; }

        /// <summary>
        /// Return the image check informations.
        /// </summary>
        IResult ResultValidationImage { get; }

        /// <summary>
        /// Return or set the dynamic image mode
        /// </summary>
        bool? DynamicImages { get; set; }

    }
}
