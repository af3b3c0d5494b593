using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Serializable quotation record sent and received by the service, with billing and shipping
    /// addresses, totals, discounts, shipping and tax details. The XML root is "Quotation", the
    /// same root QuotationV2Entity uses, so the two are told apart only by the type the caller
    /// deserializes into.
    /// </summary>
    [Serializable]
    [XmlRoot("Quotation")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    [ServiceValidator(typeof(QuotationValidator))]
    public class QuotationBaseEntity : QuotationSummaryEntity, IQuotationBaseEntity
    {
        /// <summary>
        /// Backing fields hold whatever the caller sent. No setter in this class trims, checks or
        /// converts a value, so any rule such as the phone pattern in the property comments is up
        /// to QuotationValidator or the caller.
        /// </summary>
        private Nullable<int> userOxID;
        private string billingAddressL1;
        private string billingAddressL2;
        private string billingAddressL3;
        private string billingAddressL4;
        private string billingAddressFloor;
        private string billingAddressBuilding;
        private string billingAddressStreet;
        private string billingAddressOtherInfo;
        private string billingAddress;
        private string billingCellPhone;
        private string billingCity;
        private string billingCompany;
        private string billingCountryISOCode;
        private string billingCountryName;
        private string billingFax;
        private string billingPhone;
        private string billingState;
        private string billingStateName;
        private string billingZipCode;
        private string language;
        private string remoteIPAddr;
        private string salesRepCode;
        private string salesRepFirstName;
        private string salesRepLastName;
        private string shippingAddress;
        private string shippingAddressL1;
        private string shippingAddressL2;
        private string shippingAddressL3;
        private string shippingAddressL4;
        private string shippingAddressFloor;
        private string shippingAddressBuilding;
        private string shippingAddressStreet;
        private string shippingAddressOtherInfo;
        private string shippingCity;
        private string shippingCompany;
        private string shippingCountryISOCode;
        private string shippingCountryName;
        private string shippingFirstName;
        private string shippingInfo;
        private string shippingLastName;
        private Nullable<int> shippingID;
        private string shippingMethodName;
        private string shippingPhone;
        private string shippingState;
        private string shippingStateName;
        private string shippingZipCode;
        private string specialInstructions;
        private Nullable<bool> ecotaxIncluded;
        private string companyVATNumber;
        /// <summary>
        /// Holds the value of SubTotalNet. The field name and the property name differ, so both
        /// have to be renamed together or neither.
        /// </summary>
        private Nullable<double> subTotalGrossLines;
        private Nullable<double> globalDiscountRate;
        private Nullable<double> globalDiscountAmount;
        private Nullable<double> shippingTaxRate;
        private Nullable<double> shippingPriceTaxIncl;
        private Nullable<double> ecoTaxAmountTaxIncl;
        private Nullable<bool> vatIncluded;
        private string cartCoupon;
        /// <summary>
        /// Created in the constructor and never replaced afterwards. The QuotationTaxDetails setter
        /// clears and refills this same list.
        /// </summary>
        private List<QuotationTaxDetailEntity> quotationTaxDetails;
        private string currencyCode;
        private Nullable<short> shippingProcessorCode;
        private string shippingParam1;
        private string shippingParam2;
        private string userEmail;
        private string shippingTitle;
        private string billingTitle;
        private string fiscalCode;
        /// <summary>
        /// Holds the value of SubTotalNetDiscounted, which is the subtotal after discounts.
        /// </summary>
        private Nullable<double> subTotalNetLines;
        private string internalNote;
        private string customFieldText1;
        private string customFieldText2;
        private string customFieldText3;
        private string customFieldText4;
        private Nullable<double> customFieldNumeric1;
        private Nullable<double> customFieldNumeric2;
        private Nullable<DateTime> customFieldDate;
        /// <summary>
        /// Type d'utilisateur (Entreprise ou Personne physique / Particulier)
        /// </summary>
        public Nullable<byte> UserTypology { get; set; }
        /// <summary>
        /// FormeJuridique pour une entreprise
        /// </summary>
        public string LegalForm { get; set; }
        /// <summary>
        /// Code NAF pour une entreprise
        /// </summary>
        public string NAFCode { get; set; }
        /// <summary>
        /// Combinaison de flags provenant de OrderFlags
        /// </summary>
        public Nullable<int> OrderFlags { get; set; }
        /// <summary>
        /// Paramètre de livraison 3
        /// </summary>
        public string ShippingParam3 { get; set; }
        /// <summary>
        /// Montant total hors taxe
        /// </summary>
        public Nullable<double> AmountTaxesVATExc { get; set; }
        /// <summary>
        /// Montant total toute taxe incluse
        /// </summary>
        public Nullable<double> AmountTaxesVATInc { get; set; }
        /// <summary>
        /// Montant total de TVA
        /// </summary>
        public Nullable<double> AmountTaxesVATAmount { get; set; }
        /// <summary>
        /// Montant de taxe total
        /// </summary>
        public string ShippingAmountTaxList { get; set; }
        /// <summary>
        /// Formule de calcul pour les frais de ports
        /// </summary>
        public string ShippingTaxFormula { get; set; }
        /// <summary>
        /// Code client donné par le revendeur
        /// Près remplis si la méthode est appelé par un repsentant pour un devis client par exemple
        /// </summary>
        public string CustomerCode { get; set; }

        #region All property
        /// <summary>
        /// Email de l'utilisateur Valnetia
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string UserEmail
        {
            get
            {
                return userEmail;
            }
            set
            {
                userEmail = value;
            }
        }

        /// <summary>
        /// IdTransaction du client Valnetia
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<int> UserOxID
        {
            get { return userOxID; }
            set { userOxID = value; }
        }

        /// <summary>
        /// Titre de l'utilisateur pour l'adresse de facturation (M, Mme ou Pas de titre)
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingTitle
        {
            get
            {
                return billingTitle;
            }
            set
            {
                billingTitle = value;
            }
        }

        /// <summary>
        /// Companie de l'adresse de facturation
        /// WebP must send empty value ""
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingCompany
        {
            get { return billingCompany; }
            set { billingCompany = value; }
        }

        /// <summary>
        /// Adresse de facturation entière
        /// WebP must send empty value ""
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingAddress
        {
            get { return billingAddress; }
            set { billingAddress = value; }
        }
        
        /// <summary>
        /// Adresse de facturation (commune avec l'adresse de livraison) ligne 1
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingAddressL1
        {
            get { return billingAddressL1; }
            set
            {
                billingAddressL1 = value;
            }
        }

        /// <summary>
        /// Adresse de facturation (commune avec l'adresse de livraison) ligne 2
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingAddressL2
        {
            get { return billingAddressL2; }
            set
            {
                billingAddressL2 = value;
            }
        }

        /// <summary>
        /// Adresse de facturation (commune avec l'adresse de livraison) ligne 3
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingAddressL3
        {
            get { return billingAddressL3; }
            set
            {
                billingAddressL3 = value;
            }
        }

        /// <summary>
        /// Adresse de facturation (commune avec l'adresse de livraison) ligne 4
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingAddressL4
        {
            get { return billingAddressL4; }
            set
            {
                billingAddressL4 = value;
            }
        }

        /// <summary>
        /// Adresse de facturation (commune avec l'adresse de livraison) étage
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingAddressFloor
        {
            get { return billingAddressFloor; }
            set
            {
                billingAddressFloor = value;
            }
        }

        /// <summary>
        /// Adresse de facturation (commune avec l'adresse de livraison) bâtiment
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingAddressBuilding
        {
            get { return billingAddressBuilding; }
            set
            {
                billingAddressBuilding = value;
            }
        }

        /// <summary>
        /// Rue de l'adresse de facturation
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingAddressStreet
        {
            get { return billingAddressStreet; }
            set
            {
                billingAddressStreet = value;
            }
        }

        /// <summary>
        /// Autres informations de l'adresse de facturation (ligne supplémentaire)
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingAddressOtherInfo
        {
            get { return billingAddressOtherInfo; }
            set
            {
                billingAddressOtherInfo = value;
            }
        }

        /// <summary>
        /// Code postale de l'adresse de facturation
        /// WebP must send empty value ""
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingZipCode
        {
            get { return billingZipCode; }
            set { billingZipCode = value; }
        }

        /// <summary>
        /// Ville de l'adresse de facturation
        /// WebP must send empty value ""
        /// </summary>
        public string BillingCity
        {
            get { return billingCity; }
            set
            {
                billingCity = value;
            }
        }

        /// <summary>
        /// Identifiant unique de l'état de facturation
        /// WebP must send empty value ""
        /// </summary>
        public string BillingState
        {
            get { return billingState; }
            set { billingState = value; }
        }

        /// <summary>
        /// Nom de l'état de facturation
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingStateName
        {
            get { return billingStateName; }
            set { billingStateName = value; }
        }

        /// <summary>
        /// Code ISO du pays de l'adresse de facturation
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingCountryISOCode
        {
            get { return billingCountryISOCode; }
            set
            {
                billingCountryISOCode = value;
            }
        }

        /// <summary>
        /// Nom du pays de l'adresse de facturation
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingCountryName
        {
            get { return billingCountryName; }
            set { billingCountryName = value; }
        }

        /// <summary>
        /// Téléphone de l'adresse de facturation
        /// Pattern must be "^[0-9a-zA-Z/ -.]*$"
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingPhone
        {
            get { return billingPhone; }
            set
            {
                billingPhone = value;
            }
        }

        /// <summary>
        /// Téléphone portable de l'adresse de facturation
        /// Pattern must be "^[0-9a-zA-Z/ -.]*$"
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingCellPhone
        {
            get { return billingCellPhone; }
            set { billingCellPhone = value; }
        }

        /// <summary>
        /// Fax de l'adresse de facturation
        /// Pattern must be "^[0-9a-zA-Z/ -.]*$"
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string BillingFax
        {
            get { return billingFax; }
            set { billingFax = value; }
        }

        /// <summary>
        /// Numéro de TVA
        /// WebP must send empty value ""
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CompanyVATNumber
        {
            get { return companyVATNumber; }
            set { companyVATNumber = value; }
        }

        /// <summary>
        /// Companie de l'adresse de livraison
        /// WebP must send empty value ""
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingCompany
        {
            get { return shippingCompany; }
            set { shippingCompany = value; }
        }

        /// <summary>
        /// Titre de l'utilisateur pour l'adresse de livraison (M, Mme ou Pas de titre)
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingTitle
        {
            get
            {
                return shippingTitle;
            }
            set
            {
                shippingTitle = value;
            }
        }

        /// <summary>
        /// Prénom de l'utilisateur pour l'adresse de livraison
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingFirstName
        {
            get
            {
                return shippingFirstName;
            }
            set
            {
                shippingFirstName = value;
            }
        }

        /// <summary>
        /// Nom de l'utilisateur pour l'adresse de livraison
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingLastName
        {
            get
            {
                return shippingLastName;
            }
            set
            {
                shippingLastName = value;
            }
        }

        /// <summary>
        /// Adresse de livraison entière
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingAddress
        {
            get { return shippingAddress; }
            set { shippingAddress = value; }
        }

        /// <summary>
        /// Adresse de livraison (commune avec l'adresse de facturation) ligne 1
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingAddressL1
        {
            get { return shippingAddressL1; }
            set
            {
                shippingAddressL1 = value;
            }
        }

        /// <summary>
        /// Adresse de livraison (commune avec l'adresse de facturation) ligne 2
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingAddressL2
        {
            get { return shippingAddressL2; }
            set
            {
                shippingAddressL2 = value;
            }
        }


        /// <summary>
        /// Adresse de livraison (commune avec l'adresse de facturation) ligne 3
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingAddressL3
        {
            get { return shippingAddressL3; }
            set
            {
                shippingAddressL3 = value;
            }
        }

        /// <summary>
        /// Adresse de livraison (commune avec l'adresse de facturation) ligne 4
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingAddressL4
        {
            get { return shippingAddressL4; }
            set
            {
                shippingAddressL4 = value;
            }
        }

        /// <summary>
        /// Adresse de livraison (commune avec l'adresse de facturation) étage
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingAddressFloor
        {
            get { return shippingAddressFloor; }
            set
            {
                shippingAddressFloor = value;
            }
        }

        /// <summary>
        /// Adresse de livraison (commune avec l'adresse de facturation) bâtiment
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingAddressBuilding
        {
            get { return shippingAddressBuilding; }
            set
            {
                shippingAddressBuilding = value;
            }
        }

        /// <summary>
        /// Rue de l'adresse de livraison
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingAddressStreet
        {
            get { return shippingAddressStreet; }
            set
            {
                shippingAddressStreet = value;
            }
        }

        /// <summary>
        /// Autres informations de l'adresse de livraison (ligne supplémentaire)
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingAddressOtherInfo
        {
            get { return shippingAddressOtherInfo; }
            set
            {
                shippingAddressOtherInfo = value;
            }
        }

        /// <summary>
        /// Code postale de l'adresse de livraison
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingZipCode
        {
            get { return shippingZipCode; }
            set { shippingZipCode = value; }
        }

        /// <summary>
        /// Ville de l'adresse de livraison
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingCity
        {
            get { return shippingCity; }
            set
            {
                shippingCity = value;
            }
        }

        /// <summary>
        /// Identifiant unique de l'état de livraison
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingState
        {
            get { return shippingState; }
            set { shippingState = value; }
        }

        /// <summary>
        /// Nom de l'état de livraison
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingStateName
        {
            get { return shippingStateName; }
            set { shippingStateName = value; }
        }

        /// <summary>
        /// Code ISO du pays de l'adresse de livraison
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingCountryISOCode
        {
            get { return shippingCountryISOCode; }
            set
            {
                shippingCountryISOCode = value;
            }
        }

        /// <summary>
        /// Nom du pays de l'adresse de livraison
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingCountryName
        {
            get { return shippingCountryName; }
            set { shippingCountryName = value; }
        }


        /// <summary>
        /// Téléphone de l'adresse de livraison
        /// Pattern must be "^[0-9a-zA-Z/ -.]*$"
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingPhone
        {
            get { return shippingPhone; }
            set
            {
                shippingPhone = value;
            }
        }

        /// <summary>
        /// Information sur la livraison (La commande sera facturée et dispo chez le partenaire connecteur
        /// en attente d'envoi)
        /// Available only for POST QuotationPostV1
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingInfo
        {
            get
            {
                return shippingInfo;
            }
            set
            {
                shippingInfo = value;
            }
        }

        /// <summary>
        /// Donne des informations sur la facture:
        /// Si les prix des articles sont TTC (VATIncluded = True) ou HT (VATIncluded = False).
        /// Pour les prix, s'il y a un nombre indéfini de décimales, on va mettre un 0 pour dire qu'ils sont HT.
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<bool> VATIncluded
        {
            get
            {
                return vatIncluded;
            }
            set
            {
                vatIncluded = value;
            }
        }
        
        /// <summary>
        /// Si la taxe ecotax est incluse(True) ou non (False).
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<bool> EcoTaxIncluded
        {
            get
            {
                return ecotaxIncluded;
            }
            set
            {
                ecotaxIncluded = value;
            }
        }

        /// <summary>
        /// Sous-total du devis (brut). (Avant remises)
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<double> SubTotalNet
        {
            // Returns the gross field subTotalGrossLines, the subtotal before discounts. The XML
            // element is still named SubTotalNet because the property name is used.
            get { return subTotalGrossLines; }
            set { subTotalGrossLines = value; }
        }

        /// <summary>
        /// Sous-total du devis (net).
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<double> SubTotalNetDiscounted
        {
            // Returns subTotalNetLines. The XML element name SubTotalNetDiscounted comes from the
            // property, not the field.
            get { return subTotalNetLines; }
            set { subTotalNetLines = value; }
        }

        /// <summary>
        /// Taux de remise global appliqué sur le devis (au niveau du devis, les remises spécifiques sur les articles ne sont pas
        /// pris en compte)
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<double> GlobalDiscountRate
        {
            get { return globalDiscountRate; }
            set { globalDiscountRate = value; }
        }

        /// <summary>
        /// Somme d'argent de la remise global appliqué sur le devis (au niveau du devis, les remises spécifiques sur les articles ne sont pas
        /// pris en compte)
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<double> GlobalDiscountAmount
        {
            get { return globalDiscountAmount; }
            set { globalDiscountAmount = value; }
        }

        /// <summary>
        /// Identifiant unique du mode de livraison
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<int> ShippingID
        {
            get { return shippingID; }
            set { shippingID = value; }
        }

        /// <summary>
        /// Nom du mode de livraison
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingMethodName { get { return shippingMethodName; } set { shippingMethodName = value; } }

        /// <summary>
        /// Processor id pour la livraison
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<short> ShippingProcessorCode
        {
            get { return shippingProcessorCode; }
            set { shippingProcessorCode = value; }
        }

        /// <summary>
        /// Paramètre de livraison 1
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingParam1
        {
            get
            {
                return shippingParam1;
            }
            set
            {
                shippingParam1 = value;
            }
        }

        /// <summary>
        /// Paramètre de livraison 2
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ShippingParam2
        {
            get
            {
                return shippingParam2;
            }
            set
            {
                shippingParam2 = value;
            }
        }

        /// <summary>
        /// Taux de taxe sur les frais de ports
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<double> ShippingTaxRate
        {
            get { return shippingTaxRate; }
            set { shippingTaxRate = value; }
        }

        /// <summary>
        /// Prix des frais de ports
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<double> ShippingPriceTaxIncl
        {
            get { return shippingPriceTaxIncl; }
            set { shippingPriceTaxIncl = value; }
        }

        /// <summary>
        /// Prix des frais de port de la taxes ecotaxe
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<double> EcoTaxAmountTaxIncl
        {
            get { return ecoTaxAmountTaxIncl; }
            set { ecoTaxAmountTaxIncl = value; }
        }

        /// <summary>
        /// Coupon attribuable pour la commande
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CartCoupon
        {
            get { return cartCoupon; }
            set { cartCoupon = value; }
        }

        /// <summary>
        /// Langue pref. du client
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Language
        {
            get
            {
                return language;
            }
            set
            {
                language = value;
            }
        }

        /// <summary>
        /// IP de l'acheteur
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string RemoteIPAddr
        {
            get
            {
                return remoteIPAddr;
            }
            set
            {
                remoteIPAddr = value;
            }
        }

        /// <summary>
        /// Code du représentant commercial
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string SalesRepCode
        {
            get
            {
                return salesRepCode;
            }
            set
            {
                salesRepCode = value;
            }
        }

        /// <summary>
        /// Prénom du représentant commercial
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string SalesRepFirstName
        {
            get { return salesRepFirstName; }
            set
            {
                salesRepFirstName = value;
            }
        }

        /// <summary>
        /// Nom du représentant commercial
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string SalesRepLastName
        {
            get { return salesRepLastName; }
            set
            {
                salesRepLastName = value;
            }
        }

        /// <summary>
        /// Instruction spéciale
        /// WebP must send empty value ""
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string SpecialInstructions
        {
            get
            {
                return specialInstructions;
            }
            set
            {
                specialInstructions = value;
            }
        }

        /// <summary>
        /// Identifiant unique de la monnaie
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CurrencyCode
        {
            get
            {
                return currencyCode;
            }
            set
            {
                currencyCode = value;
            }
        }

        /// <summary>
        /// Note interne
        /// WebP must send empty value ""
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string InternalNote
        {
            get { return internalNote; }
            set { internalNote = value; }
        }

        /// <summary>
        /// Code fiscal
        /// WebP must send empty value ""
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string FiscalCode
        {
            get { return fiscalCode; }
            set { fiscalCode = value; }
        }

        /// <summary>
        /// Champs personnalisé 1
        /// WebP must send empty value ""
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CustomFieldText1
        {
            get { return customFieldText1; }
            set { customFieldText1 = value; }
        }

        /// <summary>
        /// Champs personnalisé 2
        /// WebP must send empty value ""
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CustomFieldText2
        {
            get { return customFieldText2; }
            set { customFieldText2 = value; }
        }

        /// <summary>
        /// Champs personnalisé 3
        /// WebP must send empty value ""
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CustomFieldText3
        {
            get { return customFieldText3; }
            set { customFieldText3 = value; }
        }

        /// <summary>
        /// Champs personnalisé 4
        /// WebP must send empty value ""
        /// Only in POST
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string CustomFieldText4
        {
            get { return customFieldText4; }
            set { customFieldText4 = value; }
        }

        /// <summary>
        /// Champs personnalisé numérique 1
        /// Only in POST
        /// </summary>
        public Nullable<double> CustomFieldNumeric1
        {
            get { return customFieldNumeric1; }
            set { customFieldNumeric1 = value; }
        }

        /// <summary>
        /// Champs personnalisé numérique 2
        /// Only in POST
        /// </summary>
        public Nullable<double> CustomFieldNumeric2
        {
            get { return customFieldNumeric2; }
            set { customFieldNumeric2 = value; }
        }

        /// <summary>
        /// Champs personnalisé date
        /// Only in POST
        /// </summary>
        public Nullable<DateTime> CustomFieldDate
        {
            get { return customFieldDate; }
            set { customFieldDate = value; }
        }

        #endregion

        /// <summary>
        /// Disposes the tax detail items first. The finally block makes sure the base cleanup still
        /// runs even if disposing an item throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                // The list is built in the constructor, but a serializer may create the object
                // without running it, so the null check keeps disposal from failing in that case.
                if (quotationTaxDetails != null)
                {
                    quotationTaxDetails.DisposeAll();
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Internal, so callers outside the assembly cannot create a quotation directly. OxId
        /// starts at 0, not null, and the tax detail list starts empty, so the getter never returns
        /// null.
        /// </summary>
        internal QuotationBaseEntity()
        {
            OxId = new Nullable<int>(0);
            quotationTaxDetails = new List<QuotationTaxDetailEntity>();
        }

        /// <summary>
        /// Hidden from the service property listing. XmlSerializer reads and writes the array here,
        /// under a "QuotationTaxDetails" element with one "Item" per entry.
        /// </summary>
        [XmlArray("QuotationTaxDetails")]
        [XmlArrayItem("Item")]
        [IgnoreServicePropertyInfos]
        public QuotationTaxDetailEntity[] QuotationTaxDetails
        {
            // Returns a new array each time. Changing that array does not change the stored list;
            // assign the property to replace the details.
            get { return quotationTaxDetails.ToArray(); }
            set
            {
                // Disposes the current items that are not in the new array before adding the new
                // ones, so objects assigned back stay usable.
                List<QuotationTaxDetailEntity> removedDetails = quotationTaxDetails.FindAll(
                    delegate(QuotationTaxDetailEntity detail) { return Array.IndexOf(value, detail) < 0; });
                quotationTaxDetails.Clear();
                removedDetails.ClearAndDispose();
                // A null value throws (AddRange rejects null). Null entries inside the array are
                // kept as they are.
                quotationTaxDetails.AddRange(value);
            }
        }

        #region IQuotationBaseEntity Members

        
        /// <summary>
        /// Explicit interface view of the same array as the public property.
        /// </summary>
        IQuotationTaxDetailEntity[] IQuotationBaseEntity.QuotationTaxDetails
        {
            get { return this.QuotationTaxDetails; }
        }

        #endregion
    }
}
