namespace Ox.CommonApplicationServices
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys;
    using Ox.Sys.OxServices;

    /// <summary>
    /// Entité regoupant les informations d'une language
    /// </summary>
    [Serializable()]
    [XmlRoot("Language")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ServiceValidator(typeof(LanguageValidator))]
    public class LanguageEntity : OxObject, ILanguageEntity
    {
        /// <summary>
        /// Gets or sets the LanguageISOCode.
        /// The ISO code of the language entity.
        /// </summary>
        public string LanguageISOCode
        {
            // An auto-property with no default, so it stays null until it is set or deserialized;
            // checks are left to LanguageValidator.
            get;
            set;
        }

        #region Constructors

        /// <summary>
        /// Local initialization of a new instance of the LanguageEntity class.
        /// </summary>
        internal LanguageEntity()
        {

        }
        #endregion

    }
}
