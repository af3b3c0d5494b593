using System;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Decribes the order detail entity.
    /// </summary>
    [Serializable]
    [XmlRoot("OrderItem")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class OrderDetailBaseEntity : ValnetiaEntity,
        // Interfaces générées après dévloppement des services.
        IOrderDetailBaseEntity
    {
        #region Private EAN Code
        // Attribut ne doit être visible à l'xml Serializer. Il doit tout de même être garder en interne.
        private string eANCode
        {
            // A private auto-property is ignored by XmlSerializer, so the value is serialized only
            // once, through the public EANCode.
            get;
            set;
        }
        #endregion

        #region Private fields

        /// <summary>
        /// Nullable fields: null means the service did not provide the value, which must not be
        /// read as zero.
        /// </summary>
        private int? itemOxID;
        private string itemSKU;
        private string itemSKUOriginal;
        private string itemName;
        private double? grossPrice;
        private double? grossAmount;
        private double? taxRate;
        private double? discountRate;
        private double? netPrice;
        private double? netAmount;
        private double? vATAmount;
        private double? ecotaxValueTaxIncl;
        private string attribute1Name;
        private string attribute1Value;
        private string attribute2Name;
        private string attribute2Value;
        private string attributeTextName;
        private string attributeTextValue;
        private string discountCoupon;
        /// <summary>
        /// PdtOptID is kept internally but excluded from XML and from the service property listing
        /// by its attributes.
        /// </summary>
        private int? pdtOptID;
        private string itemMainImageUrl;
        private string itemThumbnailImageUrl;
        private string option1Name;
        private string option1Value;
        private string option2Name;
        private string option2Value;
        private string option3Name;
        private string option3Value;
        private bool? offered;
        private string packagingName;
        /// <summary>
        /// Holds the identifier of the main line this line belongs to, used for composed products.
        /// It is null for a standalone line.
        /// </summary>
        private int? linkedTo;
        private double? weight;
        private double? dimensionHeight;
        private double? dimensionLength;
        private double? dimensionWidth;
        /// <summary>
        /// Created in the constructor. The OrderTaxAmountList accessors rely on it never being
        /// null.
        /// </summary>
        private OrderTaxAmountListEntity orderTaxAmountList;
        #endregion

        #region Public properties

        /// <summary>
        /// The application identifier of the option for the product
        /// </summary>
        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public int? PdtOptID
        {
            // Marked XmlIgnore, so a value set here is lost after an XML round trip.
            get { return pdtOptID; }
            set { pdtOptID = value; }
        }

        /// <summary>
        /// The item unique ID
        /// </summary>
        /// <remarks>
        /// Identifie de façon unique chaque article de la commande indépendament de sa référence
        /// </remarks>       
        public int? ItemOxID
        {
            // Unlike in the bundled item, ItemOxID here has no IsNullable, so a null value is
            // omitted from the XML.
            get { return itemOxID; }
            set { itemOxID = value; }
        }

        /// <summary>
        /// The product reference
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ItemSKU
        {
            get { return itemSKU; }
            set { itemSKU = value; }
        }

        /// <summary>
        /// The product reference
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ItemSKUOriginal
        {
            // Kept alongside ItemSKU so the reference can be stored under two values. Their
            // meaning differs only by what the producer puts in each.
            get { return itemSKUOriginal; }
            set { itemSKUOriginal = value; }
        }

        /// <summary>
        /// Item name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
        }

        /// <summary>
        /// Price of the item (before discount and without taxes)
        /// </summary>
        /// <remarks>
        /// Prix de base articles (TTC avant réduction éventuelle)
        /// </remarks>
        public double? GrossPrice
        {
            // The summary and remark disagree on taxes, as in the bundled item. Go by the data
            // source.
            get { return grossPrice; }
            set { grossPrice = value; }
        }

        /// <summary>
        /// Order gross amount (before discount, tax incl...)
        /// </summary>
        public double? GrossAmount
        {
            // Line total before discount, while GrossPrice is per unit. For example, a quantity of
            // 2 at 10.0 gives 20.0 if the producer follows that convention.
            get { return grossAmount; }
            set { grossAmount = value; }
        }

        /// <summary>
        /// The tax rate apply at the item
        /// </summary>
        public double? TaxRate
        {
            get { return taxRate; }
            set { taxRate = value; }
        }

        /// <summary>
        /// Discount rate apply to item
        /// </summary>
        public double? DiscountRate
        {
            // No range is enforced here, so any validation of the rate happens elsewhere.
            get { return discountRate; }
            set { discountRate = value; }
        }

        /// <summary>
        /// The item price with the discount (without tax)
        /// </summary>
        /// <remarks>
        /// Prix final après réductions éventuelles (HT) 
        /// </remarks>
        public double? NetPrice
        {
            // Price after discount without tax, per the remark.
            get { return netPrice; }
            set { netPrice = value; }
        }


        /// <summary>
        /// Order net amount
        /// </summary>
        public double? NetAmount
        {
            get { return netAmount; }
            set { netAmount = value; }
        }

        /// <summary>
        /// Order VAT amount
        /// </summary>
        public double? VATAmount
        {
            get { return vATAmount; }
            set { vATAmount = value; }
        }

        /// <summary>
        /// Eco taxe value including tax
        /// </summary>
        public double? EcoTaxValueTaxIncl
        {
            // Stored as given. Nothing here derives it from TaxRate or the other amounts.
            get { return ecotaxValueTaxIncl; }
            set { ecotaxValueTaxIncl = value; }
        }

        /// <summary>
        /// Discount coupon
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string DiscountCoupon
        {
            get { return discountCoupon; }
            set { discountCoupon = value; }
        }

        /// <summary>
        /// Name of first attribute chose by customer when he buys product
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Attribute1Name
        {
            get { return attribute1Name; }
            set { attribute1Name = value; }
        }

        /// <summary>
        /// Order first attribute attribute name and value
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Attribute1Value
        {
            get { return attribute1Value; }
            set { attribute1Value = value; }
        }

        /// <summary>
        /// Name of second attribute chose by customer when he buys product
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Attribute2Name
        {
            get { return attribute2Name; }
            set { attribute2Name = value; }
        }

        /// <summary>
        /// Order second attribute attribute name and value
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Attribute2Value
        {
            get { return attribute2Value; }
            set { attribute2Value = value; }
        }

        /// <summary>
        /// Name of free text attribute
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string AttributeTextName
        {
            get { return attributeTextName; }
            set { attributeTextName = value; }
        }

        /// <summary>
        /// Free text attribute choisen by the customer
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string AttributeTextValue
        {
            get { return attributeTextValue; }
            set { attributeTextValue = value; }
        }

        /// <summary>
        /// The url to the main image of the product
        /// </summary>
        public string ItemMainImageUrl
        {
            // These two URLs carry no IsNullable, so null values are omitted from the XML.
            get { return itemMainImageUrl; }
            set { itemMainImageUrl = value; }
        }

        /// <summary>
        /// The url to the thumbnail image of the product
        /// </summary>
        public string ItemThumbnailImageUrl
        {
            get { return itemThumbnailImageUrl; }
            set { itemThumbnailImageUrl = value; }
        }

        /// <summary>
        /// Name of the first attribute chose by the customer when he buys the product
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Option1Name
        {
            get { return option1Name; }
            set { option1Name = value; }
        }

        /// <summary>
        /// Order first attribute attribute name and value
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Option1Value
        {
            get { return option1Value; }
            set { option1Value = value; }
        }

        /// <summary>
        /// Name of second attribute chose by customer when he buys product
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Option2Name
        {
            get { return option2Name; }
            set { option2Name = value; }
        }

        /// <summary>
        /// Order second attribute attribute name and value
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Option2Value
        {
            get { return option2Value; }
            set { option2Value = value; }
        }

        /// <summary>
        /// Name of third attribute chose by customer when he buys product
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Option3Name
        {
            get { return option3Name; }
            set { option3Name = value; }
        }

        /// <summary>
        /// Order third attribute attribute name and value
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Option3Value
        {
            get { return option3Value; }
            set { option3Value = value; }
        }

        /// <summary>
        /// Product is offered by the merchant
        /// </summary>
        public bool? Offered
        {
            get { return offered; }
            set { offered = value; }
        }

        /// <summary>
        /// Packaging name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string PackagingName
        {
            get { return packagingName; }
            set { packagingName = value; }
        }

        /// <summary>
        /// Associate an order detail to the main, use to show composed product
        /// </summary>
        public int? LinkedTo
        {
            // Refers to another line of the same order. Null marks a top-level line.
            get { return linkedTo; }
            set { linkedTo = value; }
        }

        /// <summary>
        /// EAN Code
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string EANCode
        {
            // Public face of the private eANCode. This is the only path by which the EAN is
            // serialized.
            get { return eANCode; }
            set { eANCode = value; }
        }

        /// <summary>
        /// Product weight
        /// </summary>
        public double? Weight
        {
            // Unitless double. The unit is whatever the producer uses, and the dimensions below
            // work the same way.
            get { return weight; }
            set { weight = value; }
        }

        /// <summary>
        /// Height of the package
        /// </summary>
        public double? DimensionHeight
        {
            get { return dimensionHeight; }
            set { dimensionHeight = value; }
        }

        /// <summary>
        /// Width of the package
        /// </summary>
        public double? DimensionWidth
        {
            get { return dimensionWidth; }
            set { dimensionWidth = value; }
        }

        /// <summary>
        /// Length of the package
        /// </summary>
        public double? DimensionLength
        {
            get { return dimensionLength; }
            set { dimensionLength = value; }
        }

        /// <summary>
        /// Gets or sets the tax apply at the total of the items.
        /// </summary>
        public string TaxFormula { get; set; }

        /// <summary>
        /// Gets or sets the date limit for delivery of the order.
        /// </summary>
        public DateTime? ItemDeliveryDate { get; set; }

        /// <summary>
        /// Gets or sets the tax print in invoice
        /// format : TaxName|TaxRate|TaxAmountHT|TaxAmountTTC[|...]
        /// </summary>
        public string AmountTaxList { get; set; }

        /// <summary>
        /// Get the list of tax apply on amounts.
        /// </summary>
        [XmlArray("TaxAmounts")]
        [XmlArrayItem("TaxAmount")]
        public tax[] OrderTaxAmountList
        {
            // Returns a fresh array from the internal list on each call.
            get { return orderTaxAmountList.ToArray(); }
            // Existing tax amounts are disposed before the new ones are added. A null value makes
            // AddRange throw.
            set { orderTaxAmountList.ClearAndDispose(); orderTaxAmountList.AddRange(value); }
        }

        #endregion

        #region IOrderDetailBaseEntity Members

        /// <summary>
        /// Gets the list of tax for amounts.
        /// </summary>
        ItaxEntity[] IOrderDetailBaseEntity.OrderTaxAmountList
        {
            // The same array as the public member, exposed under the interface element type.
            get { return OrderTaxAmountList; }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Initializes a new instance of <see cref="OrderDetailBaseEntity"/> class.
        /// </summary>
        internal OrderDetailBaseEntity()
        {
            // Creating the list here lets the accessors skip null checks.
            orderTaxAmountList = new OrderTaxAmountListEntity();
        }

        #endregion
    }
}
