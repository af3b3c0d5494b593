/*
 * Holds one bundled item of a quotation line as plain nullable data: ID, SKU, name, gross price,
 * image URLs, three option name/value pairs and an Offered flag. Unlike QuotationDetailBaseEntity,
 * its properties carry no Order metadata. QuotationDetailBundledItemV2Entity derives from it, and
 * both types declare the same XmlRoot element name.
 */
using System;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    [Serializable, XmlRoot("QuotationDetailBundledItems")]
    [Ox.Sys.OxServices.Entity.ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class QuotationDetailBundledItemsBaseEntity : Ox.Sys.OxServices.Entity.ValnetiaEntity, IQuotationDetailBundledItemBaseEntity
    {
        public int? ItemOxID { get; set; }

        public string ItemSKU { get; set; }

        public string ItemName { get; set; }

        public double? GrossPrice { get; set; }

        public string ItemMainImageUrl { get; set; }

        public string ItemThumbnailImageUrl { get; set; }

        public string Option1Name { get; set; }

        public string Option1Value { get; set; }

        public string Option2Name { get; set; }

        public string Option2Value { get; set; }

        public string Option3Name { get; set; }

        public string Option3Value { get; set; }

        public bool? Offered { get; set; }

        internal QuotationDetailBundledItemsBaseEntity()
            : base()
        {
        }
    }
}
