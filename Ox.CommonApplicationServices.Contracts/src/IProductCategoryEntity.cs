/*
 * Describes a product category with its texts, image, SEO fields, logical name and visibility,
 * joining ICategoryEntity with IValnetiaEntity.
 */
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductCategoryEntity : ICategoryEntity, IValnetiaEntity
    {
        #region Accessors
        string Description { get; set; }

        //(about 64 000 characters)
        string Header { get; set; }

        string ImgFileName { get; set; }

        string MetaDescription { get; set; }

        string MetaKeywords { get; set; }


        string MetaTitle { get; set; }

        //(about 64 000 characters)
        string MobileHeader { get; set; }
        /// <summary>
        /// the logical name of the category
        /// </summary>
        string LogicalName { get; set; }


        string CanonicalURLCustomizedContent { get; set; }

        /// <summary>
        /// A non-nullable short, so unlike the product's nullable flags it always carries a value;
        /// the codes are not defined here.
        /// </summary>
        short Visibility { get; set; }
        #endregion
    }
}
