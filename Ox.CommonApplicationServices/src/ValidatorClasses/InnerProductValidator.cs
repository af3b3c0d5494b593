/*
 * Checks product, option and category fields against fixed length and range limits, and records
 * each failure in a shared ResultService. Each failure is written as a line prefixed by
 * ProductIdentity (or by a caller-supplied id for categories) and sets StatusCode to Failed. A few
 * methods repair values instead of reporting them: they trim names in place, null out enum values
 * or dates they don't accept, or reset the out-of-stock scenario. Category strings take two forms,
 * which ValidateCategory handles. One is a "[/]"-separated list of levels holding "[|]"-separated
 * Key[=]Value entries, the other a backslash path. In extraction mode ValidateCategory also builds
 * a backslash path of level names for ExtractCategoryName. Several limits widen when
 * DataApplicationHelper.IsPowerBoutiqueEnabled returns true. Validators only append to the result,
 * so a caller can run many of them against one ResultService and read every message at the end.
 */
using System;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Resources;
using Ox.InternalConstants;
using Ox.InternalConstants.Enum;
using WebServiceCRUD = Ox.InternalConstants.WebServiceCRUD;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.CommonApplicationServices.ValidatorClasses
{
    /// <summary>
    /// Every member is static, and the only state is the constants plus the two date fields. Those
    /// date fields are public and not readonly, so an assignment anywhere changes the window that
    /// ValidateDateOfAvailability applies on every later call.
    /// </summary>
    public static class InnerProductValidator
    {
        /// <summary>
        /// Lower bound used by ValidateDateOfAvailability; a DateOfAvailability that compares below
        /// it is set to null rather than reported.
        /// </summary>
        public static System.DateTime _MinDate = new System.DateTime(1901, 1, 1);
        /// <summary>
        /// Upper bound used by ValidateDateOfAvailability; a DateOfAvailability that compares above
        /// it is set to null rather than reported.
        /// </summary>
        public static System.DateTime _MaxDate = new System.DateTime(2078, 12, 31);
        /// <summary>
        /// Maximum EANCode length; a code of exactly 48 characters passes and 49 fails.
        /// </summary>
        public const int cst_EANCodeLength = 48;
        /// <summary>
        /// Long description limit of 16 * 1024 = 16384 characters, used only when
        /// IsPowerBoutiqueEnabled is false; otherwise ValidateDescriptions allows 50000.
        /// </summary>
        public const int cst_LongDescriptionsLength = 16 * 1024;


        /// <summary>
        /// Shared limit for ItemSKU, ParentItemSKU and LinkedItemSKU, so changing it moves all
        /// three checks together.
        /// </summary>
        const int cst_ProductCodeLength = 40;
        const int cst_NameLength = 200;
        const int cst_BigImgFileNameLength = 100;
        const int cst_SmallImgFileNameLength = 100;
        /// <summary>
        /// The short-typed limits are compared with int string lengths, and the implicit widening
        /// makes them behave exactly like the int limits.
        /// </summary>
        const short cst_ThumbnailImgFileNameLength = 100;
        const short cst_ImgFileNameLength = 100;
        const short cst_ZoomImgFileNameLength = 100;
        const int cst_BrandLength = 50;
        const int cst_MetaTitleLength = 100;
        /// <summary>
        /// Product MetaDescription limit; category meta descriptions have their own constant of the
        /// same size.
        /// </summary>
        const int cst_MetaDescriptionLength = 320;
        const int cst_MetaKeywordsLength = 200;
        /// <summary>
        /// DiscountGridCode limit; only null is exempt, so whitespace-only codes are measured too.
        /// </summary>
        const int cst_DiscountGridCodeLength = 6;
        const short cst_CommentLength = 50;

        /// <summary>
        /// Product Description limit when IsPowerBoutiqueEnabled is false; 16000 applies otherwise.
        /// </summary>
        public const int cst_DescriptionsLength = 4096;
        /// <summary>
        /// Limit for a category's Header and MobileHeader entries when IsPowerBoutiqueEnabled is
        /// false; 16000 applies otherwise.
        /// </summary>
        const int cst_HeaderLength = 2000;

        /// <summary>
        /// Limit for each category level name, for a whole unstructured category string, for every
        /// backslash path level and for family names.
        /// </summary>
        public const int cst_CategoryNameLength = 100;
        /// <summary>
        /// Category Desc limit when IsPowerBoutiqueEnabled is false; 16000 applies otherwise.
        /// </summary>
        const int cst_CategoryDescriptionLength = 4096;

        /// <summary>
        /// Maximum MPN length, checked only when the MPN has non-whitespace content.
        /// </summary>
        const int cst_MPNLength = 32;
        const int cst_CategoryMetaDescriptionLength = 320;
        const int cst_CategoryMetaKeyWordsLength = 200;
        const int cst_CategoryMetaTitleLength = 100;

        /// <summary>
        /// Limit for CanonicalURLCustomizedContent, measured untrimmed.
        /// </summary>
        const int cst_CanonicalURLCustomizedContentLength = 100;

        /// <summary>
        /// Limit for UrlExternalLink, measured untrimmed.
        /// </summary>
        const int cst_UrlExternalLinkLength = 225;


        /// <summary>
        /// Upper bound for the additional image dimension settings; the accepted range is 0 to 999
        /// inclusive.
        /// </summary>
        const short cst_ImgWidth = 999;
        const short cst_ZoomWidth = 999;
        const short cst_ZoomHeight = 999;
        const short cst_ThumbnailImgWidth = 999;
        const short cst_ImgHeight = 999;
        /// <summary>
        /// The three zoom positions are the only values ValidateZoomPos accepts, so 0, 1, 3 and
        /// anything above 5 are rejected.
        /// </summary>
        const short cst_ZoomPosRight = 2;
        const short cst_ZoomPosLeft = 4;
        const short cst_ZoomPosInner = 5;
        /// <summary>
        /// The thumbnail change mode must lie between these two values inclusive, so only 0 and 1
        /// pass.
        /// </summary>
        const short cst_ThumbChangeModeClick = 0;
        const short cst_ThumbChangeModeMouseOver = 1;

        /// <summary>
        /// Besides limiting option value codes, this value (10) is also the maximum number of
        /// levels for a Product path in ValidateCategory. Changing it changes both rules.
        /// </summary>
        const int cst_OptionValuesCodeLength = 10;
        /// <summary>
        /// Maximum option value name length, compared after ValidateOptionsValues has trimmed the
        /// name.
        /// </summary>
        const int cst_OptionValuesNameLength = 70;

        /// <summary>
        /// Maximum name and system name lengths for option types, checked in ValidateOptionsType.
        /// </summary>
        const int cst_OptionTypesNameLength = 50;
        const int cst_OptionTypesSystemNameLength = 50;

        public const int cst_FamilyNameLength = 50;
        public const int cst_TextAttributeLength = 50;

        /// <summary>
        /// Builds a Uri that image checks use only to ask whether a name is a file. An absolute
        /// string with a scheme parses directly. A relative name such as "photo.jpg" throws
        /// UriFormatException and is resolved against the process's current directory into an
        /// absolute path, which yields a file URI. A null path returns null. Exceptions from
        /// Path.GetFullPath or the second Uri constructor are not caught and propagate to the
        /// caller.
        /// </summary>
        public static Uri CalculateUri(string path)
        {
            try
            {
                // A string carrying a web scheme lands here and gives a Uri whose IsFile is false,
                // which exempts it from the file name length checks.
                return new Uri(path);
            }
            catch (UriFormatException)
            {
                // GetFullPath resolves relative to the current working directory, so the resulting
                // file URI depends on where the process runs; callers only read IsFile from it.
                path = System.IO.Path.GetFullPath(path);
                return new Uri(path);
            }
            catch (ArgumentNullException)
            {
                // The Uri constructor throws ArgumentNullException for a null string, so a null
                // path reaches this branch and returns null.
                if (!STRUtils.IsNullOrEmpty(path))
                {
                    path = System.IO.Path.GetFullPath(path);
                    return new Uri(path);
                }
                return null;
            }
        }

        /// <summary>
        /// Message prefix for every product-level failure. It uses ItemSKU when that has
        /// non-whitespace content, otherwise OxId, formats it through the SR.ProductCode resource
        /// and appends " \n" so the specific message starts on the next line. Example: an ItemSKU
        /// of "   " falls back to OxId.
        /// </summary>
        public static string ProductIdentity(IProductIdentifEntity product)
        {
            return (STRUtils.IsNullOrEmptyOrWhiteSpace(product.ItemSKU)
                ?
                    (STRUtils.Format(SR.ProductCode, product.OxId))
                :
                    (STRUtils.Format(SR.ProductCode, product.ItemSKU))) + " \n";
        }

        /// <summary>
        /// Runs in two phases. First it trims the Name and SystemName of each present option type
        /// and the Name of each present option value, writing the trimmed strings back. Then it
        /// checks option values 1, 2 and 3 in that order, name before code. The first violation
        /// appends one message, sets Failed and returns, so a call reports at most one problem.
        /// Example: a 71-character OptionValues1.Name reports 71 against 70, and OptionValues2 is
        /// never examined.
        /// </summary>
        public static void ValidateOptionsValues(IProductIdEntity product, ResultService result)
        {
            // Option type names are trimmed here but not in ValidateOptionsType, so that method
            // measures trimmed names only when this one has run on the product first.
            if (product.OptionTypes1 != null && !STRUtils.IsNullOrEmpty(product.OptionTypes1.Name))
                product.OptionTypes1.Name = STRUtils.Trim(product.OptionTypes1.Name);
            if (product.OptionTypes2 != null && !STRUtils.IsNullOrEmpty(product.OptionTypes2.Name))
                product.OptionTypes2.Name = STRUtils.Trim(product.OptionTypes2.Name);
            if (product.OptionTypes3 != null && !STRUtils.IsNullOrEmpty(product.OptionTypes3.Name))
                product.OptionTypes3.Name = STRUtils.Trim(product.OptionTypes3.Name);

            if (product.OptionTypes1 != null && !STRUtils.IsNullOrEmpty(product.OptionTypes1.SystemName))
                product.OptionTypes1.SystemName = STRUtils.Trim(product.OptionTypes1.SystemName);
            if (product.OptionTypes2 != null && !STRUtils.IsNullOrEmpty(product.OptionTypes2.SystemName))
                product.OptionTypes2.SystemName = STRUtils.Trim(product.OptionTypes2.SystemName);
            if (product.OptionTypes3 != null && !STRUtils.IsNullOrEmpty(product.OptionTypes3.SystemName))
                product.OptionTypes3.SystemName = STRUtils.Trim(product.OptionTypes3.SystemName);

            if (product.OptionValues1 != null && !STRUtils.IsNullOrEmpty(product.OptionValues1.Name))
                product.OptionValues1.Name = STRUtils.Trim(product.OptionValues1.Name);
            if (product.OptionValues2 != null && !STRUtils.IsNullOrEmpty(product.OptionValues2.Name))
                product.OptionValues2.Name = STRUtils.Trim(product.OptionValues2.Name);
            if (product.OptionValues3 != null && !STRUtils.IsNullOrEmpty(product.OptionValues3.Name))
                product.OptionValues3.Name = STRUtils.Trim(product.OptionValues3.Name);

            // Option values are checked only when their object is present; a null OptionValues
            // slot is skipped silently.
            if (product.OptionValues1 != null)
            {
                if (!STRUtils.IsNullOrEmpty(product.OptionValues1.Name) && product.OptionValues1.Name.Length > cst_OptionValuesNameLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.OptionValueNameTooLong, product.OptionValues1.Name, product.OptionValues1.Name.Length, cst_OptionValuesNameLength));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }

                // Codes are not trimmed, so leading or trailing spaces count toward the
                // 10-character limit.
                if (!STRUtils.IsNullOrEmpty(product.OptionValues1.Code) && product.OptionValues1.Code.Length > cst_OptionValuesCodeLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.OptionValueCodeTooLong, product.OptionValues1.Code, cst_OptionValuesCodeLength));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
            }
            // Reached only when value 1 passed or was absent, because every failure above returns.
            if (product.OptionValues2 != null)
            {
                if (!STRUtils.IsNullOrEmpty(product.OptionValues2.Name) && product.OptionValues2.Name.Length > cst_OptionValuesNameLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.OptionValueNameTooLong, product.OptionValues2.Name, product.OptionValues2.Name.Length, cst_OptionValuesNameLength));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
                if (!STRUtils.IsNullOrEmpty(product.OptionValues2.Code) && product.OptionValues2.Code.Length > cst_OptionValuesCodeLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.OptionValueCodeTooLong, product.OptionValues2.Code, cst_OptionValuesCodeLength));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
            }
            // Value 3 is checked last and only when values 1 and 2 raised nothing.
            if (product.OptionValues3 != null)
            {
                if (!STRUtils.IsNullOrEmpty(product.OptionValues3.Name) && product.OptionValues3.Name.Length > cst_OptionValuesNameLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.OptionValueNameTooLong, product.OptionValues3.Name, product.OptionValues3.Name.Length, cst_OptionValuesNameLength));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
                if (!STRUtils.IsNullOrEmpty(product.OptionValues3.Code) && product.OptionValues3.Code.Length > cst_OptionValuesCodeLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.OptionValueCodeTooLong, product.OptionValues3.Code, cst_OptionValuesCodeLength));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
            }
        }

        /// <summary>
        /// Checks a bare SKU string against the 40-character limit. Null or empty passes, and so
        /// does a length of exactly 40. The message carries the SKU itself and no ProductIdentity
        /// prefix, which lets callers use it before a product object exists.
        /// </summary>
        public static void ValidateProductItemSKU(string itemSKU, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(itemSKU) && itemSKU.Length > cst_ProductCodeLength)
            {
                result.AppendLine(STRUtils.Format(SR.ItemProductCodeTooLong, itemSKU, cst_ProductCodeLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Checks ItemSKU through ValidateProductItemSKU, then ParentItemSKU. The two checks are
        /// independent, so both can add a message in one call.
        /// </summary>
        public static void ValidateProductCode(IProductIdEntity product, ResultService result)
        {
            ValidateProductItemSKU(product.ItemSKU, result);
            if (!STRUtils.IsNullOrEmpty(product.ParentItemSKU) && product.ParentItemSKU.Length > cst_ProductCodeLength)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.ItemProductParentCodeTooLong, product.ParentItemSKU, cst_ProductCodeLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Compares each present option type's Name and SystemName with 50-character limits,
        /// working through types 1, 2 and 3. A failure in type 1 or 2 ends the call, so later types
        /// go unchecked. Names are measured as stored; only ValidateOptionsValues trims them.
        /// </summary>
        public static void ValidateOptionsType(IProductIdEntity product, ResultService result)
        {
            if (product.OptionTypes1 != null)
            {
                if (!STRUtils.IsNullOrEmpty(product.OptionTypes1.Name) && product.OptionTypes1.Name.Length > cst_OptionTypesNameLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.OptionValueNameTooLong, product.OptionTypes1.Name, product.OptionTypes1.Name.Length, cst_OptionTypesNameLength));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
                if (!STRUtils.IsNullOrEmpty(product.OptionTypes1.SystemName) && product.OptionTypes1.SystemName.Length > cst_OptionTypesSystemNameLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.OptionTypeSystemNameTooLong, product.OptionTypes1.SystemName, product.OptionTypes1.SystemName.Length, cst_OptionTypesSystemNameLength));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
            }
            if (product.OptionTypes2 != null)
            {
                if (!STRUtils.IsNullOrEmpty(product.OptionTypes2.Name) && product.OptionTypes2.Name.Length > cst_OptionTypesNameLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.OptionTypeNameTooLong, product.OptionTypes2.Name, cst_OptionTypesNameLength));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
                if (!STRUtils.IsNullOrEmpty(product.OptionTypes2.SystemName) && product.OptionTypes2.SystemName.Length > cst_OptionTypesSystemNameLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.OptionTypeSystemNameTooLong, product.OptionTypes2.SystemName, 0, cst_OptionTypesSystemNameLength));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
            }
            if (product.OptionTypes3 != null)
            {
                if (!STRUtils.IsNullOrEmpty(product.OptionTypes3.Name) && product.OptionTypes3.Name.Length > cst_OptionTypesNameLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.OptionTypeNameTooLong, product.OptionTypes3.Name, cst_OptionTypesNameLength));
                    result.StatusCode = StatusCode.Failed;
                }
                if (!STRUtils.IsNullOrEmpty(product.OptionTypes3.SystemName) && product.OptionTypes3.SystemName.Length > cst_OptionTypesSystemNameLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.OptionTypeSystemNameTooLong, product.OptionTypes3.SystemName, 0, cst_OptionTypesSystemNameLength));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
            }
        }

        /// <summary>
        /// A null ProductType passes. Any value must be one of exactly four codes: 0, 100, 110 or
        /// 200. Example: 150 appends IncorrectProductType with 150 and marks the result Failed.
        /// </summary>
        public static void ValidateProductType(IProductIdEntity product, ResultService result)
        {
            if (product.ProductType.HasValue)
            {
                // The comparisons are lifted nullable comparisons, but HasValue has already been
                // checked, so each one tests the stored number.
                if (product.ProductType != 0 && product.ProductType != 100 && product.ProductType != 110 && product.ProductType != 200)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.IncorrectProductType, product.ProductType));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        /// <summary>
        /// Only negative positions are rejected; 0 passes. The message is formatted with 0, the
        /// lowest allowed value, and not with the rejected position.
        /// </summary>
        public static void ValidatePosition(IProductIdEntity product, int position, ResultService result)
        {
            if (position < 0)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.LinkedItemPositionInvalid, 0));
                result.StatusCode = StatusCode.Failed;
            }
        }
        /// <summary>
        /// Whitespace-only links are skipped, and a link is measured untrimmed against 225
        /// characters.
        /// </summary>
        public static void ValidateUrlExternalLink(IProductBaseEntity product, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.UrlExternalLink) && product.UrlExternalLink.Length > cst_UrlExternalLinkLength)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.UrlExternalLinkTooLong, product.UrlExternalLink, cst_UrlExternalLinkLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Whitespace-only content is skipped, and content is measured untrimmed against 100
        /// characters.
        /// </summary>
        public static void ValidateCanonicalURLCustomizedContent(IProductBaseEntity product, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.CanonicalURLCustomizedContent) && product.CanonicalURLCustomizedContent.Length > cst_CanonicalURLCustomizedContentLength)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.CanonicalURLCustomizedContentTooLong, product.CanonicalURLCustomizedContent, cst_CanonicalURLCustomizedContentLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Clears an undefined HighlightType to null instead of reporting it, so the call leaves
        /// result untouched. It walks every member of the HighlightType enum and returns as soon as
        /// one equals the stored value.
        /// </summary>
        public static void ValidateHighlightType(IProductBaseEntity product, ResultService result)
        {
            if (product.HighlightType.HasValue)
            {
                // Iterating Enum.GetValues as int unboxes each member, which works only while
                // HighlightType's underlying type is int; another underlying type would make the
                // loop throw InvalidCastException.
                foreach (int value in System.Enum.GetValues((typeof(HighlightType))))
                {
                    if (value == product.HighlightType)
                        return;
                }
                // Reached only when no enum member matched, so a defined value is never altered.
                product.HighlightType = null;
            }
        }

        /// <summary>
        /// Like ValidateHighlightType, but for State against StateType: an undefined value is
        /// cleared to null without a message.
        /// </summary>
        public static void ValidateState(IProductBaseEntity product, ResultService result)
        {
            if (product.State.HasValue)
            {

                // The same unboxing rule applies: StateType must have int as its underlying type
                // for this loop to run.
                foreach (int value in System.Enum.GetValues((typeof(StateType))))
                {
                    if (value == product.State)
                        return;
                }
                product.State = null;
            }
        }

        /// <summary>
        /// A DateOfAvailability is compared with _MinDate and _MaxDate through
        /// DateUtils.CompareDateTime using TypeCompareDateTime.Year. A value before the first or
        /// after the second is set to null without a message, and null stays null.
        /// </summary>
        public static void ValidateDateOfAvailability(IProductBaseEntity product, ResultService result)
        {
            if (product.DateOfAvailability.HasValue)
            {
                if (DateUtils.CompareDateTime(TypeCompareDateTime.Year, product.DateOfAvailability.Value, _MinDate) < 0 || DateUtils.CompareDateTime(TypeCompareDateTime.Year, product.DateOfAvailability.Value, _MaxDate) > 0)
                    product.DateOfAvailability = null;
            }

        }

        /// <summary>
        /// Checks ProductLanguage and then LinkedItemLanguage, each only when it has non-whitespace
        /// content. The CultureInfoHelper call is made only for its exception; its return value is
        /// discarded. The two languages are independent, so both can add a message.
        /// </summary>
        public static void ValidateLanguage(IProductBaseEntity product, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.ProductLanguage))
            {
                try
                {
                    // Any exception type is caught, so every failure of this lookup becomes a
                    // validation message instead of propagating.
                    CultureInfoHelper.GetValnetiaCultureInfo(product.ProductLanguage);
                }
                catch (Exception ex)
                {
                    // The message comes from the inner exception of whatever
                    // GetValnetiaCultureInfo throws.
                    result.AppendLine(ProductIdentity(product) + ex.InnerException.Message);
                    result.StatusCode = StatusCode.Failed;
                }
            }

            // Runs even when ProductLanguage failed, because the catch above does not return.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.LinkedItemLanguage))
            {
                try
                {
                    CultureInfoHelper.GetValnetiaCultureInfo(product.LinkedItemLanguage);
                }
                catch (Exception ex)
                {
                    result.AppendLine(ProductIdentity(product) + ex.InnerException.Message);
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }
        /// <summary>
        /// A present Cost must lie between 0 and int.MaxValue inclusive. Example: -1 fails with
        /// CostInvalid and 0 passes.
        /// </summary>
        public static void ValidateCostPrice(IProductBaseEntity product, ResultService result)
        {
            if (product.Cost.HasValue)
            {
                if (product.Cost.Value > int.MaxValue || product.Cost.Value < 0)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.CostInvalid, product.Cost.Value));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        /// <summary>
        /// Each of Price and Price1 to Price9 is rejected only when negative, and zero is allowed.
        /// The number passed to PriceInvalid is one-based: Price is 1 and Price9 is 10. Every
        /// failing price adds its own message, and ShipPrice is checked last under its own
        /// resource.
        /// </summary>
        public static void ValidatePrices(IProductBaseEntity product, ResultService result)
        {
            // A null price object is skipped; only the Value of a present one is tested.
            if (product.Price != null && product.Price.Value < 0)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.PriceInvalid, 1, product.Price.Value));
                result.StatusCode = StatusCode.Failed;
            }
            if (product.Price1 != null && product.Price1.Value < 0)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.PriceInvalid, 2, product.Price1.Value));
                result.StatusCode = StatusCode.Failed;
            }
            if (product.Price2 != null && product.Price2.Value < 0)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.PriceInvalid, 3, product.Price2.Value));
                result.StatusCode = StatusCode.Failed;
            }
            if (product.Price3 != null && product.Price3.Value < 0)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.PriceInvalid, 4, product.Price3.Value));
                result.StatusCode = StatusCode.Failed;
            }
            if (product.Price4 != null && product.Price4.Value < 0)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.PriceInvalid, 5, product.Price4.Value));
                result.StatusCode = StatusCode.Failed;
            }
            if (product.Price5 != null && product.Price5.Value < 0)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.PriceInvalid, 6, product.Price5.Value));
                result.StatusCode = StatusCode.Failed;
            }
            if (product.Price6 != null && product.Price6.Value < 0)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.PriceInvalid, 7, product.Price6.Value));
                result.StatusCode = StatusCode.Failed;
            }
            if (product.Price7 != null && product.Price7.Value < 0)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.PriceInvalid, 8, product.Price7.Value));
                result.StatusCode = StatusCode.Failed;
            }
            if (product.Price8 != null && product.Price8.Value < 0)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.PriceInvalid, 9, product.Price8.Value));
                result.StatusCode = StatusCode.Failed;
            }
            if (product.Price9 != null && product.Price9.Value < 0)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.PriceInvalid, 10, product.Price9.Value));
                result.StatusCode = StatusCode.Failed;
            }

            // ShipPrice follows the same rule as the prices, negative only.
            if (product.ShipPrice != null && product.ShipPrice.Value < 0)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.ShipPriceInvalid, product.ShipPrice.Value));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A strikethrough price fails only when its Value is below -1, so -1 itself and everything
        /// above it pass. Example: -2 appends StrikethroughPriceInvalid with the given index. A
        /// null strikethrough object is skipped.
        /// </summary>
        public static void TestStrikethroughPrice(IProductBaseEntity product, int index, IPriceVATModeEntity strikethroughPrice, IPriceVATModeEntity price, ResultService result)
        {
            if (strikethroughPrice != null && strikethroughPrice.Value < -1)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.StrikethroughPriceInvalid, index, strikethroughPrice.Value));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Calls TestStrikethroughPrice for all ten slots, pairing each strikethrough price with
        /// the price of the same slot and numbering them 1 to 10 as ValidatePrices does. Every
        /// failing slot adds its own message.
        /// </summary>
        public static void ValidateStrikethroughPrices(IProductBaseEntity product, ResultService result)
        {
            TestStrikethroughPrice(product, 1, product.StrikethroughPrice, product.Price, result);
            TestStrikethroughPrice(product, 2, product.StrikethroughPrice1, product.Price1, result);
            TestStrikethroughPrice(product, 3, product.StrikethroughPrice2, product.Price2, result);
            TestStrikethroughPrice(product, 4, product.StrikethroughPrice3, product.Price3, result);
            TestStrikethroughPrice(product, 5, product.StrikethroughPrice4, product.Price4, result);
            TestStrikethroughPrice(product, 6, product.StrikethroughPrice5, product.Price5, result);
            TestStrikethroughPrice(product, 7, product.StrikethroughPrice6, product.Price6, result);
            TestStrikethroughPrice(product, 8, product.StrikethroughPrice7, product.Price7, result);
            TestStrikethroughPrice(product, 9, product.StrikethroughPrice8, product.Price8, result);
            TestStrikethroughPrice(product, 10, product.StrikethroughPrice9, product.Price9, result);
        }

        /// <summary>
        /// Repairs instead of reporting: a present value outside 0 to 3 is reset to 0, while null
        /// and in-range values are left alone. Example: 5 becomes 0 and result is not touched.
        /// </summary>
        public static void ValidateSaleIfOutOfStockScenario(IProductBaseEntity product, ResultService result)
        {
            if (product.SaleIfOutOfStockScenario.HasValue && (product.SaleIfOutOfStockScenario > 3 || product.SaleIfOutOfStockScenario < 0))
            {
                product.SaleIfOutOfStockScenario = 0;
            }
        }

        /// <summary>
        /// Height, length, width and weight are checked independently against 0 to int.MaxValue.
        /// Each failure appends its own message carrying the value and both bounds, so one call can
        /// add up to four messages.
        /// </summary>
        public static void ValidateDimensionsWeigth(IProductBaseEntity product, ResultService result)
        {
            if (product.DimensionHeight.HasValue && (product.DimensionHeight > int.MaxValue || product.DimensionHeight < 0))
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.DimensionHeightInvalid, product.DimensionHeight, 0, int.MaxValue));
                result.StatusCode = StatusCode.Failed;
            }
            if (product.DimensionLength.HasValue && (product.DimensionLength > int.MaxValue || product.DimensionLength < 0))
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.DimensionLengthtInvalid, product.DimensionLength, 0, int.MaxValue));
                result.StatusCode = StatusCode.Failed;
            }
            if (product.DimensionWidth.HasValue && (product.DimensionWidth > int.MaxValue || product.DimensionWidth < 0))
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.DimensionWidthInvalid, product.DimensionWidth, 0, int.MaxValue));
                result.StatusCode = StatusCode.Failed;
            }
            if (product.Weight.HasValue && (product.Weight > int.MaxValue || product.Weight < 0))
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.WeightInvalid, product.Weight, 0, int.MaxValue));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Runs ValidateProductCode for ItemSKU and ParentItemSKU, then checks LinkedItemSKU
        /// against the same 40-character limit. Passing product there relies on IProductBaseEntity
        /// converting to IProductIdEntity. A whitespace-only linked SKU is skipped.
        /// </summary>
        public static void ValidateProductItemCode(IProductBaseEntity product, ResultService result)
        {
            ValidateProductCode(product, result);
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.LinkedItemSKU) && product.LinkedItemSKU.Length > cst_ProductCodeLength)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.ItemProductLinkCodeTooLong, product.LinkedItemSKU, cst_ProductCodeLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A non-blank EANCode longer than 48 characters adds one message; the code is measured
        /// untrimmed.
        /// </summary>
        public static void ValidateEANCode(IProductBaseEntity product, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.EANCode) && product.EANCode.Length > cst_EANCodeLength)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.EANCodeTooLong, product.EANCode, cst_EANCodeLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A non-blank MPN longer than 32 characters adds one message.
        /// </summary>
        public static void ValidateMPN(IProductBaseEntity product, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.MPN) && product.MPN.Length > cst_MPNLength)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.MPNTooLong, product.MPN, cst_MPNLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Only null or empty names are exempt, so a whitespace-only name is measured, untrimmed,
        /// against 200 characters.
        /// </summary>
        public static void ValidateProductName(IProductBaseEntity product, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(product.Name) && product.Name.Length > cst_NameLength)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.ProductNameTooLong, product.Name, cst_NameLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Trims SmallImgFileName and stores the trimmed value back, even when it then passes. The
        /// length limit applies only when CalculateUri reports a file, so a name with a web scheme
        /// passes at any length. For a relative name the trimmed stored string is measured, not the
        /// resolved full path.
        /// </summary>
        public static void ValidateSmallImgFileName(IProductBaseEntity product, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.SmallImgFileName))
            {
                product.SmallImgFileName = STRUtils.Trim(product.SmallImgFileName);

                Uri imgUri = CalculateUri(product.SmallImgFileName);
                // IsFile is read from the Uri built out of the trimmed name. Example: "a.jpg"
                // resolves to a file URI and its 5 characters are compared with 100.
                if (imgUri.IsFile && product.SmallImgFileName.Length > cst_SmallImgFileNameLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.SmallImgFileNameTooLong, product.SmallImgFileName, cst_SmallImgFileNameLength));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        /// <summary>
        /// Follows the same trim, store and file-only rule as ValidateSmallImgFileName with the
        /// same 100-character limit; its message also carries ItemSKU.
        /// </summary>
        public static void ValidateBigImgFileName(IProductBaseEntity product, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.BigImgFileName))
            {
                product.BigImgFileName = STRUtils.Trim(product.BigImgFileName);

                Uri imgUri = CalculateUri(product.BigImgFileName);
                if (imgUri.IsFile && product.BigImgFileName.Length > cst_BigImgFileNameLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.BigImgFileNameTooLong, product.ItemSKU, product.BigImgFileName, cst_BigImgFileNameLength));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        /// <summary>
        /// Fails only when DaysToShip lies outside the full int range, and the message gives both
        /// int bounds.
        /// </summary>
        public static void ValidateDaysToShip(IProductBaseEntity product, ResultService result)
        {
            if (product.DaysToShip.HasValue && (product.DaysToShip > int.MaxValue || product.DaysToShip < int.MinValue))
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.ProductDaysToShipInvalid, product.DaysToShip, int.MinValue, int.MaxValue));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Null is exempt, and an empty code passes with length 0. Anything longer than 6
        /// characters, whitespace included, adds a message.
        /// </summary>
        public static void ValidateDiscountGridCode(IProductBaseEntity product, ResultService result)
        {
            if (product.DiscountGridCode != null && product.DiscountGridCode.Length > cst_DiscountGridCodeLength)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.ProductDiscountGridCodeTooLong, product.DiscountGridCode, cst_DiscountGridCodeLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Only Brand.Name is measured; a null Brand or a null Name passes.
        /// </summary>
        public static void ValidateBrand(IProductBaseEntity product, ResultService result)
        {
            if (product.Brand != null && product.Brand.Name != null && product.Brand.Name.Length > cst_BrandLength)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.ProductBrandTooLong, product.Brand, cst_BrandLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A null MetaTitle passes. Otherwise it is measured untrimmed against 100 characters, so
        /// whitespace counts.
        /// </summary>
        public static void ValidateMetaTitle(IProductBaseEntity product, ResultService result)
        {
            if (product.MetaTitle != null && product.MetaTitle.Length > cst_MetaTitleLength)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.ProductMetaTitleTooLong, product.MetaTitle, cst_MetaTitleLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A null MetaDescription passes. Otherwise it is measured untrimmed against 320
        /// characters.
        /// </summary>
        public static void ValidateMetaDescription(IProductBaseEntity product, ResultService result)
        {
            if (product.MetaDescription != null && product.MetaDescription.Length > cst_MetaDescriptionLength)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.ProductMetaDescriptionTooLong, product.MetaDescription, cst_MetaDescriptionLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A null MetaKeywords passes. Otherwise it is measured untrimmed against 200 characters.
        /// </summary>
        public static void ValidateMetaKeywords(IProductBaseEntity product, ResultService result)
        {
            if (product.MetaKeywords != null && product.MetaKeywords.Length > cst_MetaKeywordsLength)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.ProductMetaKeywordsTooLong, product.MetaKeywords, cst_MetaKeywordsLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// For every entry in ImagesList, trims the image, thumbnail and zoom file names and writes
        /// them back, then compares each with its 100-character limit. Every too-long name in every
        /// entry adds its own message. Unlike the small and big image checks, there is no file
        /// test, so names with a web scheme are measured too. Each entry must be non-null, since
        /// its properties are read directly.
        /// </summary>
        public static void ValidateImgagesListFileNameLength(IProductBaseEntity product, ResultService result)
        {
            int imagesListLength;

            // The assignment inside the condition caches the array length for the loop. A null or
            // empty list skips the work entirely.
            if (product.ImagesList != null && (imagesListLength = product.ImagesList.Length) > 0)
            {
                for (int i = 0; i < imagesListLength; i++)
                {
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.ImagesList[i].ImgFileName))
                    {
                        product.ImagesList[i].ImgFileName = STRUtils.Trim(product.ImagesList[i].ImgFileName);
                        if (product.ImagesList[i].ImgFileName.Length > cst_ImgFileNameLength)
                        {
                            result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.ImgFileNameTooLong, product.ImagesList[i].ImgFileName, cst_ImgFileNameLength));
                            result.StatusCode = StatusCode.Failed;
                        }
                    }
                    // The thumbnail name is handled independently of the image name, so one entry
                    // can add up to three messages.
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.ImagesList[i].ThumbnailImgFileName))
                    {
                        product.ImagesList[i].ThumbnailImgFileName = STRUtils.Trim(product.ImagesList[i].ThumbnailImgFileName);

                        if (product.ImagesList[i].ThumbnailImgFileName.Length > cst_ThumbnailImgFileNameLength)
                        {
                            result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.ThumbnailImgFileNameTooLong, product.ImagesList[i].ThumbnailImgFileName, cst_ThumbnailImgFileNameLength));
                            result.StatusCode = StatusCode.Failed;
                        }
                    }
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.ImagesList[i].ZoomImgFileName))
                    {
                        product.ImagesList[i].ZoomImgFileName = STRUtils.Trim(product.ImagesList[i].ZoomImgFileName);

                        if (product.ImagesList[i].ZoomImgFileName.Length > cst_ZoomImgFileNameLength)
                        {
                            result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.ZoomImgFileNameTooLong, product.ImagesList[i].ZoomImgFileName, cst_ZoomImgFileNameLength));
                            result.StatusCode = StatusCode.Failed;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A present AdditionalImagesHeight must lie between 0 and 999 inclusive; null passes.
        /// </summary>
        public static void ValidateImgHeight(IProductBaseEntity product, ResultService result)
        {
            if (product.AdditionalImagesHeight.HasValue && (product.AdditionalImagesHeight < 0 || product.AdditionalImagesHeight > cst_ImgHeight))
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.InvalidImgHeight, product.AdditionalImagesHeight, cst_ImgHeight));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A present AdditionalImagesWidth must lie between 0 and 999 inclusive; null passes.
        /// </summary>
        public static void ValidateImgWidth(IProductBaseEntity product, ResultService result)
        {
            if (product.AdditionalImagesWidth.HasValue && (product.AdditionalImagesWidth < 0 || product.AdditionalImagesWidth > cst_ImgWidth))
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.InvalidImgWidth, product.AdditionalImagesWidth, cst_ImgWidth));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A present AdditionalImagesThumbnailWidth must lie between 0 and 999 inclusive; null
        /// passes.
        /// </summary>
        public static void ValidateThumbnailWidth(IProductBaseEntity product, ResultService result)
        {
            if (product.AdditionalImagesThumbnailWidth.HasValue && (product.AdditionalImagesThumbnailWidth < 0 || product.AdditionalImagesThumbnailWidth > cst_ThumbnailImgWidth))
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.InvalidThumbnailWidth, product.AdditionalImagesThumbnailWidth, cst_ThumbnailImgWidth));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A present change mode must be 0 or 1. The message lists the value and both allowed
        /// modes.
        /// </summary>
        public static void ValidateThumbnailChangeMode(IProductBaseEntity product, ResultService result)
        {
            if (product.AdditionalImagesThumbnailChangeMode.HasValue && (product.AdditionalImagesThumbnailChangeMode < cst_ThumbChangeModeClick || product.AdditionalImagesThumbnailChangeMode > cst_ThumbChangeModeMouseOver))
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.InvalidThumbChangeMode, product.AdditionalImagesThumbnailChangeMode, cst_ThumbChangeModeClick, cst_ThumbChangeModeMouseOver));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A present zoom position must equal one of three exact values, 2, 4 or 5; there is no
        /// range. Example: 3 is rejected, and the message lists the left, right and inner values.
        /// </summary>
        public static void ValidateZoomPos(IProductBaseEntity product, ResultService result)
        {
            if (product.AdditionalImagesZoomPosition.HasValue && product.AdditionalImagesZoomPosition != cst_ZoomPosInner && product.AdditionalImagesZoomPosition != cst_ZoomPosLeft && product.AdditionalImagesZoomPosition != cst_ZoomPosRight)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.InvalidZoomPosition, product.AdditionalImagesZoomPosition, cst_ZoomPosLeft, cst_ZoomPosRight, cst_ZoomPosInner));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A present zoom width must lie between 0 and 999 inclusive, and the message carries 0 and
        /// 999 as the bounds.
        /// </summary>
        public static void ValidateZoomWidth(IProductBaseEntity product, ResultService result)
        {
            if (product.AdditionalImagesZoomWidth.HasValue && (product.AdditionalImagesZoomWidth < 0 || product.AdditionalImagesZoomWidth > cst_ZoomWidth))
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.InvalidZoomWidth, product.AdditionalImagesZoomWidth, 0, cst_ZoomWidth));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A present zoom height must lie between 0 and 999 inclusive, and the message carries 0
        /// and 999 as the bounds.
        /// </summary>
        public static void ValidateZoomHeight(IProductBaseEntity product, ResultService result)
        {
            if (product.AdditionalImagesZoomHeight.HasValue && (product.AdditionalImagesZoomHeight < 0 || product.AdditionalImagesZoomHeight > cst_ZoomHeight))
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.InvalidZoomHeight, product.AdditionalImagesZoomHeight, 0, cst_ZoomHeight));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A present ItemCondition must lie between 0 and 3 inclusive; for example, 4 is reported
        /// with the range 0 to 3.
        /// </summary>
        public static void ValidatePackagingStatus(IProductBaseEntity product, ResultService result)
        {
            if (product.ItemCondition.HasValue && (product.ItemCondition < 0 || product.ItemCondition > 3))
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.IncorrectItemCondition, product.ItemCondition, 0, 3));
                result.StatusCode = StatusCode.Failed;
            }
        }


        /// <summary>
        /// Looks up one key in a level's "[|]"-separated entries. Each entry is split on the key,
        /// and the part after it is returned from the first entry that yields exactly two parts.
        /// Example: entries "Name[=]Shoes" and "Img[=]s.jpg" with key "Name[=]" give "Shoes". It
        /// returns null when no entry matches, and an empty string for an entry such as "Name[=]"
        /// with nothing after the key.
        /// </summary>
        internal static string CategoryItem(string[] extendedCategory, string keyValue)
        {
            for (int i = 0; i < extendedCategory.Length; i++)
            {
                string[] categoryItemAssocArrayValues = STRUtils.StringToArrayString(extendedCategory[i], keyValue, System.StringSplitOptions.None, true);
                if (categoryItemAssocArrayValues.Length == 2)
                {
                    return categoryItemAssocArrayValues[1];
                }
            }
            return null;
        }

        /// <summary>
        /// Counts non-overlapping occurrences by removing them all and dividing the removed length
        /// by the needle length. Example: "Name[=]A[/]Name[=]B" loses 14 characters, and 14 / 7 =
        /// 2. The needle must be non-empty. Matching is by substring, so "Desc[=]" is also counted
        /// inside "MetaDesc[=]" and "Header[=]" inside "MobileHeader[=]".
        /// </summary>
        internal static int CountOccurences(string needle, string haystack)
        {
            return (haystack.Length - haystack.Replace(needle, "").Length) / needle.Length;
        }

        /// <summary>
        /// Validates one category string and, when extractCategoryName is true, returns the
        /// backslash path built from its level names. A string is structured when it has more than
        /// one "[/]" level or contains some known key exactly once. Structured strings have each
        /// level's entries checked. Other strings are treated as a backslash path and have each
        /// level's length checked. The method returns null unless it runs in extraction mode on a
        /// structured string. Every message is prefixed with id, unlike the product validators,
        /// which use ProductIdentity.
        /// </summary>
        internal static string ValidateCategory(string id, string categoryName, WebServiceCRUD.CategoryType categoryType, ResultService result, bool extractCategoryName = false)
        {
            // Stays null in validation mode and in the backslash branch; only the extraction
            // branch below appends to it.
            string result_ext_category_Name = null;
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(categoryName))
            {
                // Splits into levels on "[/]". Example:
                // "Name[=]Men[|]Img[=]m.jpg[/]Name[=]Shoes[|]Img[=]s.jpg" gives two levels.
                string[] extendedCategory = STRUtils.StringToArrayString(categoryName, "[/]", System.StringSplitOptions.None, true);
                // One level whose only key appears twice does not qualify and falls through to the
                // backslash branch. A string holding one "Desc[=]" and one "MetaDesc[=]" counts
                // two for "Desc[=]", yet still qualifies through the "MetaDesc[=]" test.
                if (extendedCategory.Length > 1 ||
                    STRUtils.Contains(categoryName, "Name[=]") && CountOccurences("Name[=]", categoryName) == 1 ||
                    STRUtils.Contains(categoryName, "Img[=]") && CountOccurences("Img[=]", categoryName) == 1 ||
                    STRUtils.Contains(categoryName, "Desc[=]") && CountOccurences("Desc[=]", categoryName) == 1 ||
                    STRUtils.Contains(categoryName, "Header[=]") && CountOccurences("Header[=]", categoryName) == 1 ||
                    STRUtils.Contains(categoryName, "MetaDesc[=]") && CountOccurences("MetaDesc[=]", categoryName) == 1 ||
                    STRUtils.Contains(categoryName, "MetaKW[=]") && CountOccurences("MetaKW[=]", categoryName) == 1 ||
                    STRUtils.Contains(categoryName, "MetaTitle[=]") && CountOccurences("MetaTitle[=]", categoryName) == 1 ||
                    STRUtils.Contains(categoryName, "MobileHeader[=]") && CountOccurences("MobileHeader[=]", categoryName) == 1
                    )
                {
                    // Maximum number of levels per category type: Product 10, Image 5,
                    // User 1. A structured string over its limit, or of any other type,
                    // gets no checks and no message.
                    if (extendedCategory.Length <= cst_OptionValuesCodeLength && categoryType == WebServiceCRUD.CategoryType.Product ||
                        extendedCategory.Length <= 5 && categoryType == WebServiceCRUD.CategoryType.Image ||
                        extendedCategory.Length <= 1 && categoryType == WebServiceCRUD.CategoryType.User)
                    {
                        // Records whether any level had at least two "[|]" entries. A level with a
                        // single pair such as "Name[=]Shoes" is skipped by the loop, so a string
                        // made only of such levels falls to the whole-string length check below
                        // and, in extraction mode, yields no name.
                        bool assocFound = false;
                        foreach (string category in extendedCategory)
                        {
                            // Splits one level into its Key[=]Value entries; fewer than two parts
                            // means the level is not treated as an entry list.
                            string[] categoryAssocArray = STRUtils.StringToArrayString(category, "[|]");
                            if (categoryAssocArray.Length >= 2)
                            {
                                assocFound = true;
                                // The name is checked in both modes, so extraction also reports
                                // level names longer than 100 characters.
                                var catName = CategoryItem(categoryAssocArray, "Name[=]");
                                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(catName) && catName.Length > cst_CategoryNameLength)
                                {
                                    result.AppendLine(id + STRUtils.Format(SR.CategoryNameTooLong, catName, cst_CategoryNameLength));
                                    result.StatusCode = StatusCode.Failed;
                                }
                                // The remaining entries are checked only in validation mode;
                                // extraction cares only about names.
                                if (!extractCategoryName)
                                {
                                    var catDesc = CategoryItem(categoryAssocArray, "Desc[=]");
                                    // The description limit is 16000 when IsPowerBoutiqueEnabled
                                    // returns true, otherwise 4096, and it is read again for every
                                    // level.
                                    int cstDescriptionsLength = Helper.DataApplicationHelper.IsPowerBoutiqueEnabled() ? 16000 : cst_CategoryDescriptionLength;
                                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(catDesc) && catDesc.Length > cstDescriptionsLength)
                                    {

                                        result.AppendLine(id + STRUtils.Format(SR.CategoryDescriptionTooLong, cstDescriptionsLength));
                                        result.StatusCode = StatusCode.Failed;
                                    }


                                    // Header and MobileHeader share one limit: 16000 when
                                    // IsPowerBoutiqueEnabled returns true, otherwise 2000.
                                    int cstHeadersLength = Helper.DataApplicationHelper.IsPowerBoutiqueEnabled() ? 16000 : cst_HeaderLength;
                                    var catMobileHeader = CategoryItem(categoryAssocArray, "MobileHeader[=]");
                                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(catMobileHeader) && catMobileHeader.Length > cstHeadersLength)
                                    {
                                        result.AppendLine(id + STRUtils.Format(SR.CategoryMobileHeaderTooLong, cstHeadersLength));
                                        result.StatusCode = StatusCode.Failed;
                                    }
                                    var catHeader = CategoryItem(categoryAssocArray, "Header[=]");
                                    
                                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(catHeader) && catHeader.Length > cstHeadersLength)
                                    {
                                        result.AppendLine(id + STRUtils.Format(SR.CategoryHeaderTooLong, cstHeadersLength));
                                        result.StatusCode = StatusCode.Failed;
                                    }
                                    // The meta limits below do not depend on
                                    // IsPowerBoutiqueEnabled: 320 for the description, 200 for the
                                    // keywords and 100 for the title.
                                    var catMetaDesc = CategoryItem(categoryAssocArray, "MetaDesc[=]");
                                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(catMetaDesc) && catMetaDesc.Length > cst_CategoryMetaDescriptionLength)
                                    {
                                        result.AppendLine(id + STRUtils.Format(SR.CategoryMetaDescriptionTooLong, cst_CategoryMetaDescriptionLength));
                                        result.StatusCode = StatusCode.Failed;
                                    }
                                    var catMetaKW = CategoryItem(categoryAssocArray, "MetaKW[=]");
                                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(catMetaKW) && catMetaKW.Length > cst_CategoryMetaKeyWordsLength)
                                    {
                                        result.AppendLine(id + STRUtils.Format(SR.CategoryMetaKeyWordsTooLong, cst_CategoryMetaKeyWordsLength));
                                        result.StatusCode = StatusCode.Failed;
                                    }
                                    var catMetatTitle = CategoryItem(categoryAssocArray, "MetaTitle[=]");
                                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(catMetatTitle) && catMetatTitle.Length > cst_CategoryMetaTitleLength)
                                    {
                                        result.AppendLine(id + STRUtils.Format(SR.CategoryMetaTitleTooLong, cst_CategoryMetaTitleLength));
                                        result.StatusCode = StatusCode.Failed;
                                    }
                                }
                                else
                                {
                                    // When names are extracted, a backslash is inserted between
                                    // levels unless the name so far already ends with one. Empty
                                    // names are appended without a separator.
                                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(result_ext_category_Name) && 
                                        !result_ext_category_Name.EndsWith("\\") &&
                                        !STRUtils.IsNullOrEmptyOrWhiteSpace(catName))
                                        result_ext_category_Name += "\\";
                                    // Concatenating null leaves the text unchanged, so a level
                                    // without a Name entry adds nothing. Example: levels named
                                    // "Men" and "Shoes" build "Men" and then "Men\Shoes".
                                    result_ext_category_Name += catName;
                                }
                            }
                        }
                        // Runs only when no level had two or more entries; the whole raw string,
                        // keys and separators included, is then compared with the 100-character
                        // name limit.
                        if (!assocFound && categoryName.Length > cst_CategoryNameLength)
                        {
                            result.AppendLine(id + STRUtils.Format(SR.CategoryDescriptionTooLong, cst_CategoryNameLength));
                            result.StatusCode = StatusCode.Failed;
                        }
                    }
                }
                else
                {
                    // Not structured, so the string is split as a backslash path. Example:
                    // Men\Shoes\Boots gives three levels.
                    extendedCategory = STRUtils.StringToArrayString(categoryName, "\\");
                    // A single level means there was no backslash, which is handled by the
                    // whole-name check in the else branch.
                    if (extendedCategory.Length > 1)
                    {
                        switch (categoryType)
                        {
                            case WebServiceCRUD.CategoryType.Product:
                                // Product paths allow up to 10 levels, and each non-blank level
                                // may be 100 characters. Example: 11 levels add one
                                // CategorySubLevelMax message with the limit and the whole string,
                                // and no level length is checked.
                                if (extendedCategory.Length <= cst_OptionValuesCodeLength)
                                {
                                    foreach (string category in extendedCategory)
                                    {
                                        if (!STRUtils.IsNullOrEmptyOrWhiteSpace(category) && category.Length > cst_CategoryNameLength)
                                        {
                                            result.AppendLine(id + STRUtils.Format(SR.CategoryDescriptionTooLong, cst_CategoryNameLength));
                                            result.StatusCode = StatusCode.Failed;
                                        }
                                    }
                                }
                                else
                                {
                                    result.AppendLine(id + STRUtils.Format(SR.CategorySubLevelMax, cst_OptionValuesCodeLength, categoryName));
                                    result.StatusCode = StatusCode.Failed;
                                }
                                break;
                            case WebServiceCRUD.CategoryType.Image:
                                // Image paths allow up to 5 levels; a sixth level adds
                                // CategorySubLevelMax with 5 and skips the level length checks.
                                if (extendedCategory.Length <= 5)
                                {
                                    foreach (string category in extendedCategory)
                                    {
                                        if (!STRUtils.IsNullOrEmptyOrWhiteSpace(category) && category.Length > cst_CategoryNameLength)
                                        {
                                            result.AppendLine(id + STRUtils.Format(SR.CategoryDescriptionTooLong, cst_CategoryNameLength));
                                            result.StatusCode = StatusCode.Failed;
                                        }
                                    }
                                }
                                else
                                {
                                    result.AppendLine(id + STRUtils.Format(SR.CategorySubLevelMax, 5, categoryName));
                                    result.StatusCode = StatusCode.Failed;
                                }
                                break;
                            // Types other than Product and Image allow one level. This
                            // branch only runs with more than one level.
                            default:
                                // Since this branch runs only with two or more levels, this test
                                // fails and the sub-level message is the outcome.
                                if (extendedCategory.Length <= 1)
                                {
                                    foreach (string category in extendedCategory)
                                    {
                                        if (!STRUtils.IsNullOrEmptyOrWhiteSpace(category) && category.Length > cst_CategoryNameLength)
                                        {
                                            result.AppendLine(id + STRUtils.Format(SR.CategoryDescriptionTooLong, cst_CategoryNameLength));
                                            result.StatusCode = StatusCode.Failed;
                                        }
                                    }
                                }
                                else
                                {
                                    result.AppendLine(id + STRUtils.Format(SR.CategorySubLevelMax, 1, categoryName));
                                    result.StatusCode = StatusCode.Failed;
                                }
                                break;
                        }
                    }
                    else
                    {
                        // The whole name is compared with 100 characters; the outer check has
                        // already excluded blank names.
                        if (categoryName.Length > cst_CategoryNameLength)
                        {
                            result.AppendLine(id + STRUtils.Format(SR.CategoryDescriptionTooLong, cst_CategoryNameLength));
                            result.StatusCode = StatusCode.Failed;
                        }
                    }
                }
            }
            return result_ext_category_Name;
        }

        /// <summary>
        /// A non-blank family name longer than 100 characters adds one message prefixed with
        /// ProductIdentity; blank names pass.
        /// </summary>
        internal static void ValidateFamily(IProductBaseEntity product, string familyName, WebServiceCRUD.CategoryType categoryType, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(familyName))
            {
                if (familyName.Length > cst_CategoryNameLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.CategoryDescriptionTooLong, cst_CategoryNameLength));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        /// <summary>
        /// To import historical Image Description into PB WCmsCategory structure, the format of ImageDesc field MUST be 
        ///  "Name[=]StaticRoot[|]Desc[=]<p>&nbsp;&nbsp;Historical Tag</p><p>&nbsp;&nbsp;<a href="http;//source" target="_blank">Historical Link</a></p>"
        /// </summary>
        public static IDataResult<string> ExtractCategoryName(string categoryName, string imageName)
        {
            // Runs ValidateCategory as a Image in extraction mode, with imageName as the
            // message prefix. Any too-long name turns the whole call into an error result. When no
            // name can be extracted, the original categoryName is returned unchanged, and that
            // includes null, empty or whitespace input.
            string extracted_categoryName = null;
            // Blank input skips validation, so extracted_categoryName stays null and the input is
            // returned as is.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(categoryName))
            {
                // A fresh ResultService keeps this call's outcome apart from any result the caller
                // holds, and its messages reach the caller only through the error result.
                ResultService result = new ResultService();
                // Using the Image type caps the string at five levels. A structured string with
                // six levels gets no checks and returns null, so the input comes back unchanged.
                extracted_categoryName = ValidateCategory(imageName, categoryName, WebServiceCRUD.CategoryType.Image, result, true);
                // Only the level name check can add messages in extraction mode, so an error here
                // means some level name exceeded 100 characters.
                if (result.IsError)
                {
                    return ResultServiceHelper.NewDataResultEmptyError_InvalidData<string>(result.ErrorDetails);
                }
            }
            // Example: "Name[=]StaticRoot[|]Desc[=]..." is one level with two entries, so its name
            // is extracted and "StaticRoot" is returned.
            return ResultServiceHelper.NewDataResultOk(STRUtils.IsNullOrEmptyOrWhiteSpace(extracted_categoryName) ? categoryName : extracted_categoryName);
        }

        /// <summary>
        /// Each non-null category slot is checked as a Product, then the family name. Every
        /// failing slot adds its own messages.
        /// </summary>
        public static void ValidateCategoriesName(IProductBaseEntity product, ResultService result)
        {
            // ProductIdentity is recomputed for each present slot. A slot whose Name is blank
            // passes, because ValidateCategory ignores blank strings, and the returned name is
            // discarded since extraction mode is off.
            if (product.Category1 != null)
                ValidateCategory(ProductIdentity(product), product.Category1.Name, WebServiceCRUD.CategoryType.Product, result);
            if (product.Category2 != null)
                ValidateCategory(ProductIdentity(product), product.Category2.Name, WebServiceCRUD.CategoryType.Product, result);
            if (product.Category3 != null)
                ValidateCategory(ProductIdentity(product), product.Category3.Name, WebServiceCRUD.CategoryType.Product, result);
            if (product.Category4 != null)
                ValidateCategory(ProductIdentity(product), product.Category4.Name, WebServiceCRUD.CategoryType.Product, result);
            if (product.Category5 != null)
                ValidateCategory(ProductIdentity(product), product.Category5.Name, WebServiceCRUD.CategoryType.Product, result);
            if (product.Category6 != null)
                ValidateCategory(ProductIdentity(product), product.Category6.Name, WebServiceCRUD.CategoryType.Product, result);
            if (product.Category7 != null)
                ValidateCategory(ProductIdentity(product), product.Category7.Name, WebServiceCRUD.CategoryType.Product, result);
            if (product.Category8 != null)
                ValidateCategory(ProductIdentity(product), product.Category8.Name, WebServiceCRUD.CategoryType.Product, result);
            if (product.Category9 != null)
                ValidateCategory(ProductIdentity(product), product.Category9.Name, WebServiceCRUD.CategoryType.Product, result);
            if (product.Category10 != null)
                ValidateCategory(ProductIdentity(product), product.Category10.Name, WebServiceCRUD.CategoryType.Product, result);
            // The family name is checked even when every category slot is null.
            ValidateFamily(product, product.FamilyName, WebServiceCRUD.CategoryType.Product, result);
        }

        /// <summary>
        /// A non-blank Comment longer than 50 characters adds one message; whitespace-only comments
        /// are skipped.
        /// </summary>
        public static void ValidateComment(IProductBaseEntity product, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.Comment) && product.Comment.Length > cst_CommentLength)
            {
                result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.CommentTooLong, product.Comment, cst_CommentLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Picks one of two limit pairs. When IsPowerBoutiqueEnabled is false, Description is
        /// limited to 4096 characters and LongDescription to 16384. When it is true, the limits are
        /// 16000 and 50000. Only null is exempt, both fields are checked independently, and each
        /// message carries the limit that applied.
        /// </summary>
        public static void ValidateDescriptions(IProductBaseEntity product, ResultService result)
        {
            if (!Helper.DataApplicationHelper.IsPowerBoutiqueEnabled())
            {
                if (product.Description != null && product.Description.Length > cst_DescriptionsLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.DescriptionTooLong, cst_DescriptionsLength));
                    result.StatusCode = StatusCode.Failed;
                }
                if (product.LongDescription != null && product.LongDescription.Length > cst_LongDescriptionsLength)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.LongDescriptionTooLong, cst_LongDescriptionsLength));
                    result.StatusCode = StatusCode.Failed;
                }
            }
            else
            {
                // POWER_BOUTIQUE
                if (product.Description != null && product.Description.Length > 16000)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.DescriptionTooLong, 16000));
                    result.StatusCode = StatusCode.Failed;
                }
                if (product.LongDescription != null && product.LongDescription.Length > 50000)
                {
                    result.AppendLine(ProductIdentity(product) + STRUtils.Format(SR.LongDescriptionTooLong, 50000));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }
    }
}
