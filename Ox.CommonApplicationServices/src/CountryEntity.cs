/*
 * Holds a country code as a serializable entity for XML and property-grid display, built on
 * BaseEntity and exposed through ICountryEntity.
 */
namespace Ox.CommonApplicationServices
{
    using System;    
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;

    /// <summary>
    /// Entité regoupant les informations d'un Country.
    /// </summary>
    [Serializable()]
    [XmlRoot("Country")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CountryEntity : BaseEntity, ICountryEntity
    {
        #region Champs priv

        private string code;

        #endregion

        #region Properties

        [SEOuseful]
        public string Code
        {
            get { return this.code; }

            set { this.code = value; }
        }
        #endregion

        #region Constructor

        public CountryEntity()
        {
            // The code starts as a single space rather than null, so a fresh instance never
            // returns null from Code until a caller sets it.
            this.code = " ";
        }
        #endregion
    }
}
