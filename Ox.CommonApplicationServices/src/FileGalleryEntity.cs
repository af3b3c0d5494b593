/*
 * Holds one gallery file: a display name, a file name and the file's bytes as a BinStreamObject,
 * validated by FileGalleryValidator. The bytes field backs both FileBytes and the interface's Data
 * property, so both are views of the same stream. Disposal frees the stream before disposing the
 * base entity.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;
    using Ox.Sys.OxServices.OxIO;


    /// <summary>
    /// <para>Entité regoupant les informations d'un fichier de la galerie.</para>
    /// </summary>
    [Serializable()]
    [XmlRoot("FileGallery")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ServiceValidator(typeof(FileGalleryValidator))]
    public class FileGalleryEntity : ValnetiaEntity, IFileGalleryEntity
    {
        #region Champs priv

        private BinStreamObject fileBytes;
        private string name;
        private string fileName;

        #endregion

        #region Properties

        public string Name
        {
            get { return this.name; }

            set { this.name = value; }
        }

        public string FileName
        {
            get { return this.fileName; }

            set { this.fileName = value; }
        }

        public BinStreamObject FileBytes
        {
            get { return this.fileBytes; }

            set { this.fileBytes = value; }
        }
        #endregion

        #region Constructor

        public FileGalleryEntity()
        {
            // Starting values avoid nulls: a one-byte buffer for the bytes and a single space for
            // both names.
            this.fileBytes = new BinStreamObject(new byte[1]);
            // The chained assignment sets fileName first, then passes the same value through the
            // Name setter.
            this.Name = this.fileName = " ";
        }
        #endregion

        protected override void ExpliciteDispose()
        {
            try
            {
                // Freeing sits in try so base disposal in finally still runs if it throws; the
                // field is then cleared.
                ClassUtils.FreeObject(this.fileBytes);
                this.fileBytes = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        IBinStreamObject IFileGalleryEntity.Data
        {
            get
            {
                return this.fileBytes;
            }
            set
            {
                // A non-null value that is not a BinStreamObject makes this cast throw.
                this.fileBytes = (BinStreamObject)value;
            }
        }
    }
}
