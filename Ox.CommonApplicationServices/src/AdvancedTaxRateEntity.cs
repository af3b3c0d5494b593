using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxServices;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;
using System.ComponentModel;


namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// A tax rate with translated names, a rate value, and country, state, postcode and zone
    /// filters. It is checked by AdvancedTaxRateValidator.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    [XmlRoot(XMLRootName.TaxRate)]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    [ServiceValidator(typeof(AdvancedTaxRateValidator))]
    public class AdvancedTaxRateEntity : ValnetiaEntity, IAdvancedTaxRateEntity
    {
        private ZipCodeFilter zipCodeFilterType;
        private TaxType taxType;

        /// <summary>
        /// Nom de la TVA en allemand
        /// </summary>
        public string NameDE { get; set; }
        /// <summary>
        /// Nom de la TAXe en anglais
        /// </summary>
        public string NameEN { get; set; }
        /// <summary>
        /// Nom de la TAXe en espagnol
        /// </summary>
        public string NameES { get; set; }
        /// <summary>
        /// Nom de la TAXe en français
        /// </summary>
        public string NameFR { get; set; }
        /// <summary>
        /// Nom de la TVA en italien
        /// </summary>
        public string NameIT { get; set; }
        /// <summary>
        /// Nom de la TVA en nerdelandais
        /// </summary>
        public string NameNL { get; set; }
        /// <summary>
        /// Nom de la TAXe en catalan
        /// </summary>
        public string NameCA { get; set; }
        /// <summary>
        /// Nom de la TVA en portugais
        /// </summary>
        public string NamePT { get; set; }

        /// <summary>
        /// The rate value. Its scale, percentage or fraction, is not set here, so callers must
        /// agree on it.
        /// </summary>
        public double TaxRate { get; set; }

        /// <summary>
        /// Les pays concernés sur le format ISO 3166-1
        /// </summary>
        public string CountryISOCode { get; set; }
        /// <summary>
        /// Les Etats concernés
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// La regle de filtre de code postale
        /// </summary>
        public string ZipCodeFilterRule { get; set; }
        /// <summary>
        /// La valeur minimum du code postale
        /// </summary>
        public int? ZipCodeFilterMin { get; set; }
        /// <summary>
        /// la valeur maximum du code postale
        /// </summary>
        public int? ZipCodeFilterMax { get; set; }
        /// <summary>
        /// Partie eu
        /// </summary>
        public bool EUZone { get; set; }
        /// <summary>
        /// Zone geographique
        /// </summary>
        public GeographicZone? GeographicZone { get; set; }

        /// <summary>
        /// This is excluded from the service property information, but it is still written to XML
        /// as a public property.
        /// </summary>
        [IgnoreServicePropertyInfos]
        public ZipCodeFilter ZipCodeFilterType { get { return this.zipCodeFilterType; } set { this.zipCodeFilterType = value; } }

        /// <summary>
        /// Weight
        /// </summary>
        public short Weight { get; set; }

        /// <summary>
        /// Code de taxe / TVA'
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Like ZipCodeFilterType, this is hidden from the service property information but kept in
        /// serialization.
        /// </summary>
        [IgnoreServicePropertyInfos]
        public TaxType TaxType { get { return this.taxType; } set { this.taxType = value; } }

        internal AdvancedTaxRateEntity()
            : base()
        {
        }
    }

}
