using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices {
    /// <summary>
    /// Entité TaxeRate
    /// </summary> 
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot("TaxRateList")]
    public class TaxRateListEntity : ValnetiaEntity, ITaxRateListEntity {

        #region Data

        //--------------------------------------------------------------------
        List<TaxRateEntity> taxRateList;
		/// <summary>
		/// En cas de localisation via adresse, l'id du pays en ISO
		/// </summary>
        String vATCountryISOCode;

        #endregion

        #region Construction

        /// <summary>
        /// The list is created once here; the setter and dispose depend on it never being null.
        /// </summary>
        internal TaxRateListEntity() {
            taxRateList = new List<TaxRateEntity>();
        }

        /// <summary>
        /// Has an empty body: the service name passed in is ignored.
        /// </summary>
        public void Init(string TaxRateService) { }

        #endregion

        #region Process //Methods
   
        /// <summary>
        /// Unlike OrderSummaryListEntity, the list is cleared and disposed before the base dispose
        /// runs.
        /// </summary>
        protected override void ExpliciteDispose() {
            CollectionUtils.ClearAndDispose(taxRateList);
            base.ExpliciteDispose();
        }
        #endregion

        /// <summary>
        /// Liste des taux de TVA
        /// </summary>
        [XmlArray("TaxRateIDs")]
        [XmlArrayItem("TaxRateID", Type = typeof(TaxRateEntity))]
        public TaxRateEntity[] TaxRateList {
            // Returns a copy, so changes made to the returned array are not stored.
            get { return taxRateList.ToArray(); }
            set {
                // Existing rates are disposed before the replacement is added, so passing back the
                // current array disposes the items being kept.
                CollectionUtils.ClearAndDispose(taxRateList);
                taxRateList.AddRange(value);
            }
        }
        ITaxRateEntity[] ITaxRateListEntity.TaxRateList {
            get { return TaxRateList; }
        }

        /// <summary>
        /// En cas de localisation via adresse, l'id du pays en ISO
        /// </summary>
        public string VATCountryISOCode {
            get { return vATCountryISOCode; }
            set { vATCountryISOCode = value; }
        }
    }//Entity
}//Ox.CommonApplicationServices
