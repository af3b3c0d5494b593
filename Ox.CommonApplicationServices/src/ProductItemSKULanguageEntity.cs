/*
 * Pairs an item SKU with a product language as a serializable entity whose member names come from
 * ResourceMemberNameEntity.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;

    [Serializable()]
    [XmlRoot("ProductItemSKULanguage")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class ProductItemSKULanguageEntity : BaseEntity, IProductItemSKULanguageEntity
    {
        #region Champs priv

        private string itemSKU;

        private string productLanguage;

        #endregion

        #region Properties

        /// <summary>
        /// The Order values, 1 here and 220 for ProductLanguage, rank the SKU ahead of the language
        /// among this entity's service properties.
        /// </summary>
        [ServicePropertyInfos(Order = 1)]
        [SEOuseful(BestPractice = true, BestPosition = 1)]
        public string ItemSKU
        {
            get { return this.itemSKU; }

            set
            {
                this.itemSKU = value;
            }
        }

        [ServicePropertyInfos(Order = 220)]
        [SEOuseful]
        public string ProductLanguage
        {
            get { return this.productLanguage; }

            set
            {
                this.productLanguage = value;
            }
        }
        #endregion

        /// <summary>
        /// The constructor is internal, so only this assembly creates instances, and both fields
        /// start null.
        /// </summary>
        internal ProductItemSKULanguageEntity()
            : base()
        {
        }
    }
}
