using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.OxIO;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Class that manage Image Gallery URL Entity, linked to a common images  
    /// Classe de gestion de l'URL des images communes de la galerie
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot("ImageGalleryUrl")]
    [ServiceValidator(typeof(ImageGalleryUrlValidator))]
    public class ImageGalleryUrlEntity : ImageGalleryHeaderEntity, IImageGalleryUrlEntity
    {
        #region Constructeurs
        /// <summary>
        /// Parameterless constructor for XML deserialization; the base class keeps its default
        /// state.
        /// </summary>
        internal ImageGalleryUrlEntity()
            : base()
        {
        }
        /// <summary>
        /// Passes the url to the header entity with the flag set to true.
        /// </summary>
        internal ImageGalleryUrlEntity(string url)
            : base(url, true)
        {
        }
        #endregion

        #region IGetFileObject
        /// <summary>
        /// <para>Image file path relative to the commercial catalog</para> 
        /// <para>Le Chemin d'accès de l'url du  fichier image par rapport à la racine du catalogue</para> 
        /// </summary>
        [XmlIgnore]
        public sealed override string FileName { get => base.FileName; set => base.FileName = value; }
        /// <summary>
        /// <para>Image file path relative to the commercial catalog</para> 
        /// <para>Le Chemin d'accès de l'url du  fichier image par rapport à la racine du catalogue</para> 
        /// </summary>
        [XmlElement("Url", IsNullable = false)]
        public string Url
        {
            get 
            {
                // An entity without a file object serializes no Url element.
                if(this.FileImageObject == null)
                    return null;
                return this.FileImageObject.Url;
            }
            set
            {
                // Compares the incoming value with FileName rather than Url, so a new FileObject
                // is only built when the text differs from the current file name.
                if (!STRUtils.IdemTEXT(this.FileName, value))
                    this.FileImageObject = new FileObject(value);
            }
        }
        #endregion
    }
}
