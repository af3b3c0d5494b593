using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices {
    /// <summary>
    /// Entité TaxeRate
    /// </summary> 
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot("TaxRate")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class TaxRateEntity : ValnetiaEntity, ITaxRateEntity {
        #region Data

        //--------------------------------------------------------------------
        int code;
        string name;
        /// <summary>
        /// Nullable so that "no rate" (null) is not confused with a rate of 0.
        /// </summary>
        double? value;
        string countryISOCode;
        string countryName;
        #endregion

        #region Construction

        internal TaxRateEntity() { }

        #endregion

        #region Properties
        /// <summary>
        /// Nom du pays pour la langue
        /// </summary>
        public String CountryName { get => countryName;
            set => countryName = value;
        }
        /// <summary>
        /// Code ISO du pays associé
        /// </summary>
        public string CountryISOCode { get => countryISOCode;
            set => countryISOCode = value;
        }

        /// <summary>
        /// Code du taux
        /// </summary>
        public int Code {
            get { return code; }
            set { code = value; }
        }
        /// <summary>
        /// Libellé  du taux
        /// </summary>
        public String Name {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Value du taux de TVA
        /// </summary>
        public double? Value {
            // Inside the getter, value means the field, because a getter has no implicit value
            // parameter.
            get { return value; }
            // In the setter the plain name is the incoming parameter, so this.value is required to
            // reach the field; without it the assignment would do nothing to the field.
            set { this.value = value; }
        }

        #endregion
 
    }//Entity
}//Ox.CommonApplicationServices
