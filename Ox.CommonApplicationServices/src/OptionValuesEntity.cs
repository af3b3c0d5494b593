/*
 * Carries the code and the default-language name of an option value on top of ValnetiaEntity. It
 * serializes to XML under OptionValues and names OptionValuesValidator as its service validator.
 * Both properties are tagged SEOuseful with that attribute's defaults (BestPosition 100,
 * BestPractice false).
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices {
    /// <summary>
    /// Entité OptionValue
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot("OptionValues")]
    [ServiceValidator(typeof(OptionValuesValidator))]
    public class OptionValuesEntity : ValnetiaEntity, IOptionValuesEntity
    {
        #region Data
        //--------------------------------------------------------------------
        String name;
        String code;
        #endregion

        #region Construction
        /// <summary>
        /// OxId is set to 0 here, so a newly built entity carries id 0 until another value is
        /// assigned.
        /// </summary>
        internal OptionValuesEntity() { OxId = 0; }
        #endregion

        #region Properties

        /// <summary>
        /// Code Option
        /// </summary>
        [SEOuseful]
        public String Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Nom Option dans la langue par défaut
        /// </summary>
        [SEOuseful]
        public String Name
        {
            get { return name; }
            set { name = value; }
        }
        #endregion
    }
}
