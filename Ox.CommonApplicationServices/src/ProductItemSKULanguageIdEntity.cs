/*
 * Identifies a product item by its SKU together with the product's language, held as two plain
 * string properties and serialized under a "ProductItemSKULanguageId" root. Both properties carry
 * service-property ordering and SEO attributes, and neither value is validated here.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    using Contracts;
    using Sys.OxServices;
    using Sys.OxServices.Entity;

    [Serializable]
    [XmlRoot("ProductItemSKULanguageId")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class ProductItemSKULanguageIdEntity : ValnetiaEntity, IProductItemSKULanguageIdEntity
    {
        string itemSKU;
        string productLanguage;

        /// <summary>
        /// ItemSKU carries Order 1 and the SEO best-practice marking with BestPosition 1, whereas
        /// ProductLanguage carries Order 220 and default SEO settings.
        /// </summary>
        [ServicePropertyInfosAttribute(Order = 1)]
        [SEOuseful(BestPractice = true, BestPosition = 1)]
        public string ItemSKU
        {
            get
            {
                return this.itemSKU;
            }

            set
            {
                this.itemSKU = value;
            }
        }
        
        [ServicePropertyInfosAttribute(Order = 220)]
        [SEOuseful]
        public string ProductLanguage
        {
            get
            {
                return productLanguage;
            }

            set
            {
                productLanguage = value;
            }
        }
    }
}
