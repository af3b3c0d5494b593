using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Payment method with one display name per language (FR, EN, ES, IT, NL, DE, CA, PT). Each
    /// name is independent; this class has no fallback when one is missing.
    /// </summary>
    [Serializable]
    [XmlRoot("PaymentType")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	
    public class PaymentTypeEntity : ValnetiaEntity, IPaymentTypeEntity
    { 

		#region Champs de données selon le site web
				
		#region Nom du moyen de paiement
		/// <summary>
		/// Nom du moyen de paiement en français
		/// </summary>
		public string NameFR { get; set; }
		/// <summary>
		/// Nom du moyen de paiement en anglais
		/// </summary>
		public string NameEN { get; set; }
		/// <summary>
		/// Nom du moyen de paiement en espagnol
		/// </summary>
		public string NameES { get; set; }
		/// <summary>
		/// Nom du moyen de paiement en italien
		/// </summary>
		public string NameIT { get; set; }
		/// <summary>
		/// Nom du moyen de paiement hollandais
		/// </summary>
		public string NameNL { get; set; }
		/// <summary>
		/// Nom du moyen de paiement allemand
		/// </summary>
		public string NameDE { get; set; }
		/// <summary>
		/// Nom du moyen de paiement catalan
		/// </summary>
		public string NameCA { get; set; }
		/// <summary>
		/// Nom du moyen de paiement portugais
		/// </summary>
		public string NamePT { get; set; }
		#endregion
		#endregion

		#region Constructors

        /// <summary>
        /// PaymentTypeEntity constructor
        /// </summary>
        /// <remarks>
        /// For intern Framework use only
        /// </remarks>
        internal PaymentTypeEntity()
        {

        }
        #endregion
    }
}
