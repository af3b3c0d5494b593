using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;

namespace Ox.CommonApplicationServices {
    /// <summary>
    /// Entité OrderSummary
    /// </summary> 
    [Serializable]
    [XmlRoot("OrderSummary")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlInclude(typeof(OrderEntity))]
    public class OrderSummaryEntity : OrderIdEntity, IOrderSummaryEntity {
        #region Attributes

        /// <summary>
        /// The ServicePropertyInfos Order values on the properties are not contiguous (1, 5, 6, 52
        /// ... 109), so gaps are expected and a new field must not reuse an existing number.
        /// </summary>
        DateTime? date;
        double? netAmountDue;
        /// <summary>
        /// This field backs PaymentStatusCode, not an order status, despite its name.
        /// </summary>
        int? orderStatusCode;
        string billingFirstName;
        string billingLastName;
        bool? followUp;
        double? subTotalNetVATExcluded;
        double? subTotalVAT;
        double? shippingPriceTaxExcl;
        double? shippingVATAmount;
        byte? sourceTypeID;
        int? progressStateID;
        int? campaignTrackingID;
        bool? shipped;
        double? paymentFeesTaxExcl;
        double? paymentFeesVATAmount;

        #endregion

        #region Properties

        /// <summary>
        /// Date of order
        /// </summary>
        [ServicePropertyInfos(Order = 1)]
        public DateTime? Date {
            get { return date; }
            set { date = value; }
        }
        
        /// <summary>
        /// Billing first name of the adress owner
        /// </summary>
        [XmlElement(IsNullable = true)]
        [ServicePropertyInfos(Order = 5)]
        public String BillingFirstName {
            get { return billingFirstName; }
            set { billingFirstName = value; }
        }
        /// <summary>
        /// Billing last of the adress owner
        /// </summary>
        [XmlElement(IsNullable = true)]
        [ServicePropertyInfos(Order = 6)]
        public String BillingLastName {
            get { return billingLastName; }
            set { billingLastName = value; }
        }

        /// <summary>
        /// TVA sur les articles.
        /// </summary>
        [ServicePropertyInfos(Order = 52)]
        public double? SubTotalVAT {
            get { return subTotalVAT; }
            set { subTotalVAT = value; }
        }

        /// <summary>
        /// Net HT de l'expédition de la commande
        /// </summary>
        [ServicePropertyInfos(Order = 59)]
        public double? ShippingPriceTaxExcl {
            get { return shippingPriceTaxExcl; }
            set { shippingPriceTaxExcl = value; }
        }

        /// <summary>
        /// Montant net à payer. ( Total sans les frets )
        /// </summary>
        [ServicePropertyInfos(Order = 61)]
        public double? NetAmountDue {
            get { return netAmountDue; }
            set { netAmountDue = value; }
        }

        /// <summary>
        /// Montant TVA des frais d'expédition
        /// </summary>
        [ServicePropertyInfos(Order = 62)]
        public double? ShippingVATAmount {
            get { return shippingVATAmount; }
            set { shippingVATAmount = value; }
        }

        /// <summary>
        /// Statut du paiement. Ce statut est indépendant du status de la commande
        /// </summary>
        [ServicePropertyInfos(Order = 71)]
        public int? PaymentStatusCode {
            // Returns orderStatusCode. The property comment says payment status is independent of
            // the order status.
            get { return orderStatusCode; }
            set { orderStatusCode = value; }
        }
      
        /// <summary>
        /// Etat d'avancement de la commande ( Etat 0 = En attente de validation)
        /// </summary>
        [ServicePropertyInfos(Order = 73)]
        public int? ProgressStateID {
            get { return progressStateID; }
            set { progressStateID = value; }
        }

        /// <summary>
        /// Relance commandes abandonnées
        /// </summary>
        [ServicePropertyInfos(Order = 85)]
        public bool? FollowUp {
            get { return followUp; }
            set { followUp = value; }
        }

        /// <summary>
        /// Somme HT moins les remises avant impact TVA des frais d'expédition.
        /// </summary>
        [ServicePropertyInfos(Order = 87)]
        public double? SubTotalNetVATExcluded {
            get { return subTotalNetVATExcluded; }
            set { subTotalNetVATExcluded = value; }
        }

        /// <summary>
        /// Canal de vente de la commande
        /// </summary>
        [ServicePropertyInfos(Order = 89)]
        public byte? SourceTypeID {
            get {

                // 0 is exposed as null, so a stored 0 and a never-set value read the same. The
                // setter keeps 0 as given, so the value set and the value read back can differ.
                if (sourceTypeID == 0)
                {
                    return null;
                }
                else
                {
                    return sourceTypeID;
                }
            }
            set { sourceTypeID = value; }
        }

        /// <summary>
        /// Identifiant du lien boutique, affilié, ferme test, etc.
        /// </summary>
        [ServicePropertyInfos(Order = 90)]
        public int? CampaignTrackingID {
            get { return campaignTrackingID; }
            set { campaignTrackingID = value; }
        }

        /// <summary>
        /// Commande expédiée
        /// </summary>
        [ServicePropertyInfos(Order = 94)]
        public bool? Shipped {
            get { return shipped; }
            set { shipped = value; }
        }

        /// <summary>
        /// Net HT des frais de paiement.
        /// </summary>
        [ServicePropertyInfos(Order = 106)]
        public double? PaymentFeesTaxExc {
            // The property name ends in "Exc" while the field ends in "Excl"; the XML element name
            // follows the property, so renaming the property changes the serialized form.
            get { return paymentFeesTaxExcl; }
            set { paymentFeesTaxExcl = value; }
        }

        /// <summary>
        /// Montant TVA des frais de paiement
        /// </summary>
        [ServicePropertyInfos(Order = 109)]
        public double? PaymentFeesVATAmount {
            get { return paymentFeesVATAmount; }
            set { paymentFeesVATAmount = value; }
        }
        #endregion

        #region Construction

        internal OrderSummaryEntity() {
        }

        #endregion

    }//Entity
    
}//Ox.CommonApplicationServices
