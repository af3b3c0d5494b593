/*
 * Holds one quotation line as plain data: item identifiers, SKU and name, price, tax and discount
 * figures, up to three attribute and option name/value pairs, image URLs, packaging, a link field,
 * and weight and dimensions. It has no logic: every member is an auto-property, and nothing here
 * derives one value from another. The attributes on the class and its members only attach metadata
 * from Ox.Sys.OxServices and System.Xml.Serialization.
 */
using System;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// XmlRoot makes XmlSerializer use QuotationItem as the root element name for this type instead
    /// of the class name, so XML written or read for it must use that element.
    /// </summary>
    [Serializable, XmlRoot("QuotationItem")]
    [Ox.Sys.OxServices.Entity.ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class QuotationDetailBaseEntity : Ox.Sys.OxServices.Entity.ValnetiaEntity, IQuotationDetailBaseEntity
    {
        /// <summary>
        /// PdtOptID is the only member here marked IgnoreServicePropertyInfos instead of being
        /// given an Order, so it stands outside the numbered sequence the other properties carry.
        /// </summary>
        [Ox.Sys.OxServices.IgnoreServicePropertyInfos]
        public int? PdtOptID { get; set; }

        /// <summary>
        /// The Order values are set by hand and run from 1 to 36, with 5 and 30 not used by any
        /// member in this class.
        /// </summary>
        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 1)]
        public int? ItemOxID { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 2)]
        public string ItemSKU { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 3)]
        public string ItemSKUOriginal { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 4)]
        public string ItemName { get; set; }

        /// <summary>
        /// Every price, amount, rate and measure is a double? and can stay null. NetAmount is not
        /// computed from NetPrice here, nor VATAmount from TaxRate; each holds whatever the caller
        /// sets.
        /// </summary>
        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 6)]
        public double? GrossPrice { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 7)]
        public double? GrossAmount { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 8)]
        public double? TaxRate { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 9)]
        public double? DiscountRate { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 10)]
        public double? NetPrice { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 11)]
        public double? NetAmount { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 12)]
        public double? VATAmount { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 13)]
        public double? EcoTaxValueTaxIncl { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 14)]
        public string DiscountCoupon { get; set; }

        /// <summary>
        /// Attributes come as two numbered name/value string pairs plus one text pair, and options
        /// as three pairs. Nothing checks that a name has a matching value.
        /// </summary>
        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 15)]
        public string Attribute1Name { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 16)]
        public string Attribute1Value { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 17)]
        public string Attribute2Name { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 18)]
        public string Attribute2Value { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 19)]
        public string AttributeTextName { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 20)]
        public string AttributeTextValue { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 21)]
        public string ItemMainImageUrl { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 22)]
        public string ItemThumbnailImageUrl { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 23)]
        public string Option1Name { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 24)]
        public string Option1Value { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 25)]
        public string Option2Name { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 26)]
        public string Option2Value { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 27)]
        public string Option3Name { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 28)]
        public string Option3Value { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 29)]
        public bool? Offered { get; set; }

        /// <summary>
        /// Because the constructor is internal, code outside this assembly cannot create an
        /// instance with new. It only calls the base constructor and sets no property, so every
        /// property starts as null.
        /// </summary>
        internal QuotationDetailBaseEntity()
            : base()
        {
        }

        /// <summary>
        /// These members follow the constructor in the source, but their Order values 31 to 36
        /// continue after Offered at 29.
        /// </summary>
        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 31)]
        public string PackagingName { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 32)]
        public int? LinkedTo { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 33)]
        public double? Weight { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 34)]
        public double? DimensionHeight { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 35)]
        public double? DimensionWidth { get; set; }

        [Ox.Sys.OxServices.ServicePropertyInfos(null, Order = 36)]
        public double? DimensionLength { get; set; }
    }
}
