/*
 * Wraps a gzip payload and its file name for a discount rule, validated by
 * DiscountRuleBytesValidator. One BinStreamObject field backs both the public GZipBytes property
 * and the interface's Data property, so a write through either is seen by the other. Disposal
 * frees that stream before the base entity is disposed.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using System.ComponentModel;
    using Ox.CommonApplicationServices.Contracts;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;
    using Ox.Sys.OxServices.OxIO;
    using System.Xml.Serialization;

    /// <summary>
    /// <para>Entité regoupant les informations d'un fichier gzip.</para>
    /// </summary>
    [Serializable()]
    [XmlRoot("DiscountRuleBytes")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ServiceValidator(typeof(DiscountRuleBytesValidator))]
    public class DiscountRuleBytesEntity : ValnetiaEntity, IDiscountRuleBytesEntity
    {
        #region Champs priv

        private BinStreamObject gZipBytes;
        private string gZipFileName;

        #endregion

        #region Properties

        public string GZipFileName
        {
            get { return this.gZipFileName; }

            set { this.gZipFileName = value; }
        }
        public BinStreamObject GZipBytes
        {
            get { return this.gZipBytes; }

            set { this.gZipBytes = value; }
        }
        #endregion

        #region Constructor

        internal DiscountRuleBytesEntity()
        {
            // A one-byte buffer keeps GZipBytes from being null on a fresh instance; the file name
            // likewise starts as a single space.
            this.gZipBytes = new BinStreamObject(new byte[1]);
            this.gZipFileName = " ";
        }
        #endregion

        /// <summary>
        /// The stream is freed and cleared in the try block, so base disposal in finally still runs
        /// if freeing throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeObject(this.gZipBytes);
                this.gZipBytes = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        IBinStreamObject IDiscountRuleBytesEntity.Data
        {
            get
            {
                return this.gZipBytes;
            }
            set
            {
                // A non-null value that is not a BinStreamObject makes this cast throw.
                this.gZipBytes = (BinStreamObject)value;
            }
        }
    }
}
