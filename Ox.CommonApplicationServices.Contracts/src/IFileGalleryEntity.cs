/*
 * Gallery file holding a display name, a file name and its content as a binary stream, on top of
 * the base entity.
 */
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.OxIO;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Manages a gallery file
    /// </summary>
    public partial interface IFileGalleryEntity : IValnetiaEntity
    {
        string Name { get; set; }

        IBinStreamObject Data { get; set; }

        string FileName { get; set; }
    }
}
