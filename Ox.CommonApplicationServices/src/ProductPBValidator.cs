/*
 * Validates product entities of type IProductPBEntity by building a fixed list of static check
 * methods, which the base validator reads through ValidateHandlers. Every check receives the
 * product and a shared ResultService. On a problem, a check appends a message, usually prefixed by
 * InnerProductValidator.ProductIdentity, and sets StatusCode to Failed, so messages from several
 * checks collect in one result. Most checks forward to InnerProductValidator. Packaging
 * quantities, reorder quantity, description lengths and category names are checked here. A
 * category string is read either as a key/value format split on "[/]" and "[|]" or as a
 * backslash-separated path, with a level limit for each category type.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using Ox.CommonApplicationServices.ValidatorClasses;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants.WebServiceCRUD;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// The validator holds no instance state: its handler list and all of its checks are static.
    /// </summary>
    public sealed class ProductPBValidator : AbstractServiceValidatorBase<IProductPBEntity>
    {
        #region Constantes

        /// <summary>
        /// Limits for the meta description, meta keywords and meta title values inside a structured
        /// category string, used by ValidateCategory.
        /// </summary>
        private const int cst_CategoryMetaDescriptionLength = 320;
        private const int cst_CategoryMetaKeyWordsLength = 200;
        private const int cst_CategoryMetaTitleLength = 100;
        /// <summary>
        /// One limit shared by both the Header and the MobileHeader values of a category entry.
        /// </summary>
        public const int cst_PBHeaderLength = 16000;

        /// <summary>
        /// Limit for a single category name, for each backslash-separated level, and for a whole
        /// structured string that has no segment with key/value parts.
        /// </summary>
        private const int cst_CategoryNameLength = 100;
        /// <summary>
        /// Character limits for the product Description and LongDescription, checked in
        /// ValidateDescriptions.
        /// </summary>
        public const int cst_PBDescriptionsLength = 16000;
        public const int cst_PBLongDescriptionsLength = 50000;
        /// <summary>
        /// Limit for the Desc value of a structured category entry.
        /// </summary>
        public const int cst_PBCategoryDescriptionLength = 16000;

        #endregion

        #region Validate Handlers

        /// <summary>
        /// Built once by init when the type initializes and shared by every instance; a check that
        /// is not added in init is not part of the list that ValidateHandlers returns.
        /// </summary>
        private static readonly EntityValidateHandlers<IProductPBEntity>
        handlers = init();

        /// <summary>
        /// Hands the base class the static handler list; the same object is returned on every call.
        /// </summary>
        protected override EntityValidateHandlers<IProductPBEntity> ValidateHandlers
        {
            get { return handlers; }
        }

        /// <summary>
        /// Registers the checks in a fixed order, each a method taking the product and the shared
        /// result. ValidateDescriptions is declared for IProductBaseEntity and still fits the list
        /// because it is handed an IProductPBEntity argument.
        /// </summary>
        private static EntityValidateHandlers<IProductPBEntity> init()
        {
            EntityValidateHandlers<IProductPBEntity>
            val = new EntityValidateHandlers<IProductPBEntity>();
            val.Add(ValidateProductCode);                       // ProductCode
            val.Add(ValidateProductName);                       // ProductName
            val.Add(ValidateProductQtyReorder);                 // QtyReorder
            val.Add(ValidateSmallImgFileName);                  // SmallImgFilename
            val.Add(ValidateBigImgFileName);                    // BigImgFilename
            val.Add(ValidateDaysToShip);                        // DaysToShip
            val.Add(ValidateBrand);                             // Brand
            val.Add(ValidateMetaTitle);                         // MetaTitle
            val.Add(ValidateMetaDescription);                   // MetaDescription
            val.Add(ValidateMetaKeywords);                      // MetaKeywords
            val.Add(ValidateDimensionsWeigth);                  // Weight/Dimensions
            val.Add(ValidatePrices);                            // Prices
            val.Add(ValidateDiscountGridCode);                  // Discount Grid
            val.Add(ValidateDescriptions);
            val.Add(ValidateSaleIfOutOfStockScenario);
            val.Add(ValidateImgagesListFileNameLength);
            val.Add(ValidateImgHeight);
            val.Add(ValidateImgWidth);
            val.Add(ValidateThumbnailWidth);
            val.Add(ValidateThumbnailChangeMode);
            val.Add(ValidateZoomPos);
            val.Add(ValidateZoomWidth);
            val.Add(ValidateZoomHeight);
            val.Add(ValidateOptionsValues);
            val.Add(ValidateOptionsType);
            val.Add(ValidateLanguage);
            val.Add(ValidateProductType);
            val.Add(ValidateEANCode);
            val.Add(ValidatePackagingStatus);
            val.Add(ValidatePackagingQty);
            val.Add(ValidateCostPrice); // Validate cost price DEVPB-390
            val.Add(ValidateCategoriesName);
            val.Add(ValidateMPN);

            // Strikethrough prices
            val.Add(ValidateStrikethroughPrices);
            val.Add(ValidateCanonicalURLCustomizedContent);
            val.Add(ValidateUrlExternalLink);
            val.Add(ValidateHighlightType);
            val.Add(ValidateState);
            val.Add(ValidateDateOfAvailability);
            // The identifier check comes from the shared ValnetiaEntityValidator, closed over
            // IProductPBEntity, instead of from InnerProductValidator.
            val.Add(ValnetiaEntityValidator.ValidateValnetiaId<IProductPBEntity>);
            return val;
        }

        /// <summary>
        /// Like most checks in this class, this one only forwards the same product and result to
        /// InnerProductValidator, where the rule itself is kept.
        /// </summary>
        private static void ValidateUrlExternalLink(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateUrlExternalLink(product, result);
        }

        private static void ValidateCanonicalURLCustomizedContent(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateCanonicalURLCustomizedContent(product, result);
        }

        private static void ValidateHighlightType(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateHighlightType(product, result);
        }

        private static void ValidateState(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateState(product, result);
        }

        private static void ValidateDateOfAvailability(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateDateOfAvailability(product, result);
        }

        private static void ValidateLanguage(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateLanguage(product, result);
        }

        #region Cost Price
        private static void ValidateCostPrice(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateCostPrice(product, result);
        }
        #endregion



        private static void ValidatePrices(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidatePrices(product, result);
        }

        /// <summary>
        /// Forwards one strikethrough price, the regular price paired with it and their index
        /// unchanged to InnerProductValidator.
        /// </summary>
        private static void TestStrikethroughPrice(IProductPBEntity product, int index,
            IPriceVATModeEntity strikethroughPrice, IPriceVATModeEntity price, ResultService result)
        {
            InnerProductValidator.TestStrikethroughPrice(product, index, strikethroughPrice, price, result);
        }

        private static void ValidateStrikethroughPrices(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateStrikethroughPrices(product, result);
        }

        private static void ValidateSaleIfOutOfStockScenario(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateSaleIfOutOfStockScenario(product, result);
        }


        #region Dim + Weigth
        private static void ValidateDimensionsWeigth(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateDimensionsWeigth(product, result);
        }

        #endregion

        /// <summary>
        /// The product code is checked by InnerProductValidator.ValidateProductItemCode, a
        /// differently named method from this wrapper.
        /// </summary>
        private static void ValidateProductCode(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateProductItemCode(product, result);
        }

        private static void ValidateEANCode(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateEANCode(product, result);
        }

        private static void ValidateMPN(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateMPN(product, result);
        }

        private static void ValidateProductName(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateProductName(product, result);
        }

        /// <summary>
        /// Checks the ten packaging quantity slots, UnitsForSale and UnitsForSale1 through
        /// UnitsForSale9, one by one. Each failing slot adds its own message, so one product can
        /// receive up to ten.
        /// </summary>
        private static void ValidatePackagingQty(IProductPBEntity product, ResultService result)
        {
            TestUnitsForSale(product, product.UnitsForSale, result);
            TestUnitsForSale(product, product.UnitsForSale1, result);
            TestUnitsForSale(product, product.UnitsForSale2, result);
            TestUnitsForSale(product, product.UnitsForSale3, result);
            TestUnitsForSale(product, product.UnitsForSale4, result);
            TestUnitsForSale(product, product.UnitsForSale5, result);
            TestUnitsForSale(product, product.UnitsForSale6, result);
            TestUnitsForSale(product, product.UnitsForSale7, result);
            TestUnitsForSale(product, product.UnitsForSale8, result);
            TestUnitsForSale(product, product.UnitsForSale9, result);
        }

        /// <summary>
        /// Accepts null, zero, or any value above 0 up to 9999. For example, 12.5 and 9999 pass,
        /// while -1 and 10000 fail.
        /// </summary>
        private static void TestUnitsForSale(IProductPBEntity product, double? UnitsForSale, ResultService result)
        {
            if (UnitsForSale != null)
            {
                // Zero is excluded first, so the lower bound here rejects only negative values.
                if (UnitsForSale.Value != 0 && (UnitsForSale.Value > 9999 || UnitsForSale.Value <= 0))
                {
                    // The message carries the product identity, the ItemSKU, the offending value
                    // and the bounds 0 and 9999.
                    result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.UnitsForSaleInvalid, product.ItemSKU, UnitsForSale, 0, 9999));
                    result.StatusCode = StatusCode.Failed;
                    // Returning here skips the zero handling below for a value that has already
                    // been reported.
                    return;
                }
                if (UnitsForSale.Value == 0)
                {
                    UnitsForSale = null;
                }
            }
        }

        /// <summary>
        /// Compares QuantityReorder with the Int32 range and reports it with the stock quantity
        /// message, formatted with the value and both bounds.
        /// </summary>
        private static void ValidateProductQtyReorder(IProductPBEntity product, ResultService result)
        {
            // A null reorder quantity is accepted without a message.
            if (product.QuantityReorder != null)
            {
                if (product.QuantityReorder.Value > int.MaxValue || product.QuantityReorder.Value < int.MinValue)
                {
                    result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.ProductQtyInStockInvalid, product.QuantityReorder, int.MinValue, int.MaxValue));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        private static void ValidateSmallImgFileName(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateSmallImgFileName(product, result);
        }

        private static void ValidateBigImgFileName(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateBigImgFileName(product, result);
        }

        private static void ValidateDaysToShip(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateDaysToShip(product, result);
        }

        private static void ValidateDiscountGridCode(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateDiscountGridCode(product, result);
        }

        private static void ValidateBrand(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateBrand(product, result);
        }

        private static void ValidateMetaTitle(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateMetaTitle(product, result);
        }

        private static void ValidateMetaDescription(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateMetaDescription(product, result);
        }

        private static void ValidateMetaKeywords(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateMetaKeywords(product, result);
        }

        private static void ValidateImgagesListFileNameLength(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateImgagesListFileNameLength(product, result);
        }

        private static void ValidateImgHeight(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateImgHeight(product, result);
        }

        private static void ValidateImgWidth(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateImgWidth(product, result);
        }

        private static void ValidateThumbnailWidth(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateThumbnailWidth(product, result);
        }

        private static void ValidateThumbnailChangeMode(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateThumbnailChangeMode(product, result);
        }

        private static void ValidateZoomPos(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateZoomPos(product, result);
        }

        private static void ValidateZoomWidth(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateZoomWidth(product, result);
        }

        private static void ValidateZoomHeight(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateZoomHeight(product, result);
        }

        private static void ValidateOptionsValues(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateOptionsValues(product, result);
        }

        private static void ValidateOptionsType(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateOptionsType(product, result);
        }

        private static void ValidateProductType(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidateProductType(product, result);
        }

        private static void ValidatePackagingStatus(IProductPBEntity product, ResultService result)
        {
            InnerProductValidator.ValidatePackagingStatus(product, result);
        }

        /// <summary>
        /// Checks the Name of each of the ten category slots as a Product-type category, skipping
        /// any slot whose category object is null.
        /// </summary>
        private static void ValidateCategoriesName(IProductPBEntity product, ResultService result)
        {
            if (product.Category1 != null)
            {
                // The Name string may hold either a backslash path or the structured key/value
                // format; ValidateCategory decides which.
                ValidateCategory(product, product.Category1.Name, CategoryType.Product, result);
            }
            if (product.Category2 != null)
            {
                ValidateCategory(product, product.Category2.Name, CategoryType.Product, result);
            }
            if (product.Category3 != null)
            {
                ValidateCategory(product, product.Category3.Name, CategoryType.Product, result);
            }
            if (product.Category4 != null)
            {
                ValidateCategory(product, product.Category4.Name, CategoryType.Product, result);
            }
            if (product.Category5 != null)
            {
                ValidateCategory(product, product.Category5.Name, CategoryType.Product, result);
            }
            if (product.Category6 != null)
            {
                ValidateCategory(product, product.Category6.Name, CategoryType.Product, result);
            }
            if (product.Category7 != null)
            {
                ValidateCategory(product, product.Category7.Name, CategoryType.Product, result);
            }
            if (product.Category8 != null)
            {
                ValidateCategory(product, product.Category8.Name, CategoryType.Product, result);
            }
            if (product.Category9 != null)
            {
                ValidateCategory(product, product.Category9.Name, CategoryType.Product, result);
            }
            if (product.Category10 != null)
            {
                ValidateCategory(product, product.Category10.Name, CategoryType.Product, result);
            }
            // The family check runs unconditionally, even when every category slot is null.
            InnerProductValidator.ValidateFamily(product, product.FamilyName, CategoryType.Product, result);
        }

        /// <summary>
        /// Description is checked against 16000 characters and LongDescription against 50000,
        /// independently. A product with both too long gets two messages, and null values are
        /// skipped.
        /// </summary>
        private static void ValidateDescriptions(IProductBaseEntity product, ResultService result)
        {
            if (product.Description != null)
            {
                if (product.Description.Length > cst_PBDescriptionsLength)
                {
                    result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.DescriptionTooLong, cst_PBDescriptionsLength));
                    result.StatusCode = StatusCode.Failed;
                }
            }

            if (product.LongDescription != null)
            {
                if (product.LongDescription.Length > cst_PBLongDescriptionsLength)
                {
                    result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.LongDescriptionTooLong, cst_PBLongDescriptionsLength));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        private static void ValidateComment(IProductBaseEntity product, ResultService result)
        {
            InnerProductValidator.ValidateComment(product, result);
        }

        #region Familias/Categorias

        /// <summary>
        /// Declared internal; within this class it is called only with CategoryType.Product. A
        /// null, empty or whitespace name is accepted without a message. A name is read as
        /// structured when splitting on "[/]" gives several segments or when it contains any of the
        /// eight key markers such as "Name[=]". Otherwise it is read as a backslash path.
        /// </summary>
        internal static void ValidateCategory(IProductBaseEntity product,
            string categoryName, CategoryType categoryType, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(categoryName))
            {
                // Segments of a structured name are separated by the literal "[/]", and each
                // segment counts as one category level for the limits below.
                string[] strArray = STRUtils.StringToArrayString(categoryName, "[/]", System.StringSplitOptions.None, true);
                // "Img[=]" only affects this choice; no Img value is length-checked below.
                if (strArray.Length > 1 || STRUtils.Contains(categoryName, "Name[=]") ||
                    STRUtils.Contains(categoryName, "Img[=]") || STRUtils.Contains(categoryName, "Desc[=]") ||
                    STRUtils.Contains(categoryName, "Header[=]") ||
                    STRUtils.Contains(categoryName, "MobileHeader[=]") ||
                    STRUtils.Contains(categoryName, "MetaDesc[=]") || STRUtils.Contains(categoryName, "MetaKW[=]") ||
                    STRUtils.Contains(categoryName, "MetaTitle[=]"))
                {
                    // Level limits depend on the category type: 10 for Product, 5 for Family, 1
                    // for User. A path over the limit adds no message in this
                    // branch.
                    if ((strArray.Length <= 10 && categoryType == CategoryType.Product) ||
                        ((strArray.Length <= 5 && categoryType == CategoryType.ProductFamily)) ||
                        ((strArray.Length <= 1 && categoryType == CategoryType.User)))
                    {
                        // Becomes true once any segment splits into at least two "[|]" parts, and
                        // decides whether the whole-string fallback after the loop applies.
                        bool existCategory = false;
                        foreach (string item in strArray)
                        {
                            // Within a segment, parts are separated by "[|]", and CategoryItem is
                            // asked for the value of each key in turn.
                            string[] catParts = STRUtils.StringToArrayString(item, "[|]");

                            // A segment with a single part, such as a bare "Name[=]Shoes", is not
                            // checked field by field.
                            if (catParts.Length >= 2)
                            {
                                existCategory = true;
                                // Each field is checked only when it is present and not blank.
                                // Each overflow adds its own message, and checking continues with
                                // the next field and the next segment.
                                string name = InnerProductValidator.CategoryItem(catParts, "Name[=]");
                                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(name) && name.Length > cst_CategoryNameLength)
                                {
                                    result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.CategoryNameTooLong, name, cst_CategoryNameLength));
                                    result.StatusCode = StatusCode.Failed;
                                }
                                string desc = InnerProductValidator.CategoryItem(catParts, "Desc[=]");
                                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(desc) && (desc.Length > cst_PBCategoryDescriptionLength))
                                {
                                    result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.CategoryDescriptionTooLong, cst_PBCategoryDescriptionLength));
                                    result.StatusCode = StatusCode.Failed;
                                }
                                string pMobileHeader = InnerProductValidator.CategoryItem(catParts, "MobileHeader[=]");
                                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(pMobileHeader) && (pMobileHeader.Length > cst_PBHeaderLength))
                                {
                                    result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.CategoryMobileHeaderTooLong, cst_PBHeaderLength));
                                    result.StatusCode = StatusCode.Failed;
                                }
                                string pHeader = InnerProductValidator.CategoryItem(catParts, "Header[=]");
                                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(pHeader) && (pHeader.Length > cst_PBHeaderLength))
                                {
                                    result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.CategoryHeaderTooLong, cst_PBHeaderLength));
                                    result.StatusCode = StatusCode.Failed;
                                }
                                // Meta fields have shorter limits: 320 for MetaDesc, 200 for
                                // MetaKW and 100 for MetaTitle.
                                string metaDesc = InnerProductValidator.CategoryItem(catParts, "MetaDesc[=]");
                                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(metaDesc) && (metaDesc.Length > cst_CategoryMetaDescriptionLength))
                                {
                                    result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.CategoryMetaDescriptionTooLong, cst_CategoryMetaDescriptionLength));
                                    result.StatusCode = StatusCode.Failed;
                                }
                                // Unlike the other field messages, this one has no product
                                // identity prefix and includes the keyword text itself.
                                string metaKW = InnerProductValidator.CategoryItem(catParts, "MetaKW[=]");
                                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(metaKW) && (metaKW.Length > cst_CategoryMetaKeyWordsLength))
                                {
                                    result.AppendLine(STRUtils.Format(SR.CategoryMetaKeyWordsTooLong, metaKW, cst_CategoryMetaKeyWordsLength));
                                    result.StatusCode = StatusCode.Failed;
                                }
                                string metaTitle = InnerProductValidator.CategoryItem(catParts, "MetaTitle[=]");
                                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(metaTitle) && (metaTitle.Length > cst_CategoryMetaTitleLength))
                                {
                                    result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.CategoryMetaTitleTooLong, metaTitle, cst_CategoryMetaTitleLength));
                                    result.StatusCode = StatusCode.Failed;
                                }
                            }
                        }

                        // Handles a structured name in which no segment had two parts. For
                        // example, "Name[=]" followed by 120 characters is measured whole, markers
                        // included (127 > 100), and is reported with the category description
                        // message.
                        if (!existCategory && categoryName.Length > cst_CategoryNameLength)
                        {
                            result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.CategoryDescriptionTooLong, cst_CategoryNameLength));
                            result.StatusCode = StatusCode.Failed;
                            return;
                        }
                    }
                }
                else
                {
                    // Plain form: levels are separated by a single backslash, so
                    // "Shoes\Men\Running" has three levels.
                    strArray = STRUtils.StringToArrayString(categoryName, "\\");
                    if (strArray.Length > 1)
                    {
                        // Uses the same limits as the structured branch, but here a path over the
                        // limit is reported. Because a User category allows only one level, any
                        // backslash path of User type fails.
                        if ((strArray.Length <= 10 && categoryType == CategoryType.Product) ||
                            ((strArray.Length <= 5 && categoryType == CategoryType.ProductFamily)) ||
                            ((strArray.Length <= 1 && categoryType == CategoryType.User)))
                        {
                            // Every level inside the limit is length-checked, and each overlong
                            // level adds its own message.
                            foreach (string item in strArray)
                            {
                                // Blank levels are not rejected here; only levels over 100
                                // characters are.
                                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(item) && item.Length > cst_CategoryNameLength)
                                {
                                    result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.CategoryDescriptionTooLong, cst_CategoryNameLength));
                                    result.StatusCode = StatusCode.Failed;
                                }
                            }
                        }
                        else
                        {
                            // The reported maximum follows the type: 5 for ProductFamily, 10 for
                            // Product, otherwise 1. An 11-level Product path therefore reports 10.
                            result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.CategorySubLevelMax, categoryType == CategoryType.ProductFamily ? 5 : (categoryType == CategoryType.Product ? 10 : 1), categoryName));
                            result.StatusCode = StatusCode.Failed;
                        }
                    }
                    else
                    {
                        // A single-level plain name must fit in 100 characters as a whole.
                        if (categoryName.Length > cst_CategoryNameLength)
                        {
                            result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.CategoryDescriptionTooLong, cst_CategoryNameLength));
                            result.StatusCode = StatusCode.Failed;
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
