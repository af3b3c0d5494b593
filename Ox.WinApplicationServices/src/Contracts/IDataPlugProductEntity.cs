/*
 * Declares the full product record contract used by this layer, extending the product, product-id
 * and identification contracts and ICloneable. Most numeric fields are nullable doubles, so an
 * absent value stays distinct from zero. Repeating groups are laid out as ten numbered slots.
 * Eight read-only NeedToUpdate flags sit beside the settable fields they are named after; the
 * interface exposes only getters, so how each flag gets its value belongs to the implementing
 * class.
 */
using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugProductEntity.
    /// </summary>
    public interface IDataPlugProductEntity : IProductV2Entity, IProductIdEntity, IProductIdentifEntity, ICloneable
    {
        int Id { get; set; }

        /// <summary>
        /// Ten price slots with VAT included, each nullable; the matching VAT-excluded slots
        /// follow. Nothing in the contract ties the two values of a slot together, so each must be
        /// set on its own.
        /// </summary>
        double? Price1VATIncluded { get; set; }
        double? Price2VATIncluded { get; set; }
        double? Price3VATIncluded { get; set; }
        double? Price4VATIncluded { get; set; }
        double? Price5VATIncluded { get; set; }
        double? Price6VATIncluded { get; set; }
        double? Price7VATIncluded { get; set; }
        double? Price8VATIncluded { get; set; }
        double? Price9VATIncluded { get; set; }
        double? Price10VATIncluded { get; set; }

        double? Price1VATExcluded { get; set; }
        double? Price2VATExcluded { get; set; }
        double? Price3VATExcluded { get; set; }
        double? Price4VATExcluded { get; set; }
        double? Price5VATExcluded { get; set; }
        double? Price6VATExcluded { get; set; }
        double? Price7VATExcluded { get; set; }
        double? Price8VATExcluded { get; set; }
        double? Price9VATExcluded { get; set; }
        double? Price10VATExcluded { get; set; }

        /// <summary>
        /// Stock and reorder quantities are nullable doubles, each paired with a ToAppend
        /// counterpart. Fractional values fit the type; InnerServicesHelper.CheckQtyDecimals is the
        /// helper in this layer that rejects fractions when decimal quantities are disabled.
        /// </summary>
        double? QtyInStock { get; set; }
        double? QtyInStockToAppend { get; set; }
        double? QtyReorder { get; set; }
        double? QtyReorderToAppend { get; set; }

        /// <summary>
        /// Misc.GetAppIDName can turn this value, or UpdatedByAppID below, into a display name,
        /// falling back to "Excel".
        /// </summary>
        string AppID { get; set; }

        string UpdatedByAppID { get; set; }

        string ExternalItemID { get; set; }

        /// <summary>
        /// Category ids run from the unsuffixed ExternalCategoryID through ExternalCategoryID1 to
        /// ExternalCategoryID9, ten slots in all. ExternalCategoryID1 is therefore the second slot,
        /// unlike the image groups below, whose first numbered suffix is 2.
        /// </summary>
        string ExternalCategoryID { get; set; }
        string ExternalCategoryID1 { get; set; }
        string ExternalCategoryID2 { get; set; }
        string ExternalCategoryID3 { get; set; }
        string ExternalCategoryID4 { get; set; }
        string ExternalCategoryID5 { get; set; }
        string ExternalCategoryID6 { get; set; }
        string ExternalCategoryID7 { get; set; }
        string ExternalCategoryID8 { get; set; }
        string ExternalCategoryID9 { get; set; }

        int? ValnetiaID { get; set; }

        int? SageNoGamme1 { get; set; }

        int? SageNoGamme2 { get; set; }

        /// <summary>
        /// Each image group (zoom, detail, thumbnail) has ten file-name slots: the unsuffixed name
        /// is slot one, followed by suffixes 2 to 10.
        /// </summary>
        string ZoomImgFileName { get; set; }
        string ZoomImgFileName2 { get; set; }
        string ZoomImgFileName3 { get; set; }
        string ZoomImgFileName4 { get; set; }
        string ZoomImgFileName5 { get; set; }
        string ZoomImgFileName6 { get; set; }
        string ZoomImgFileName7 { get; set; }
        string ZoomImgFileName8 { get; set; }
        string ZoomImgFileName9 { get; set; }
        string ZoomImgFileName10 { get; set; }

        string DetailImgFileName { get; set; }
        string DetailImgFileName2 { get; set; }
        string DetailImgFileName3 { get; set; }
        string DetailImgFileName4 { get; set; }
        string DetailImgFileName5 { get; set; }
        string DetailImgFileName6 { get; set; }
        string DetailImgFileName7 { get; set; }
        string DetailImgFileName8 { get; set; }
        string DetailImgFileName9 { get; set; }
        string DetailImgFileName10 { get; set; }

        string ThumbnailImgFileName { get; set; }
        string ThumbnailImgFileName2 { get; set; }
        string ThumbnailImgFileName3 { get; set; }
        string ThumbnailImgFileName4 { get; set; }
        string ThumbnailImgFileName5 { get; set; }
        string ThumbnailImgFileName6 { get; set; }
        string ThumbnailImgFileName7 { get; set; }
        string ThumbnailImgFileName8 { get; set; }
        string ThumbnailImgFileName9 { get; set; }
        string ThumbnailImgFileName10 { get; set; }

        string RelatedItems { get; set; }

        string RelatedItemOf { get; set; }

        string HigherEndItems { get; set; }

        string LowerEndItems { get; set; }

        string DescriptionWebBlock { get; set; }

        string LongDescriptionWebBlock { get; set; }

        string AccountNumber { get; set; }

        /// <summary>
        /// Strikethrough prices list the ten VAT-excluded slots before the ten VAT-included ones,
        /// the reverse of the regular price groups above.
        /// </summary>
        double? StrikethroughPrice1VATExcluded { get; set; }
        double? StrikethroughPrice2VATExcluded { get; set; }
        double? StrikethroughPrice3VATExcluded { get; set; }
        double? StrikethroughPrice4VATExcluded { get; set; }
        double? StrikethroughPrice5VATExcluded { get; set; }
        double? StrikethroughPrice6VATExcluded { get; set; }
        double? StrikethroughPrice7VATExcluded { get; set; }
        double? StrikethroughPrice8VATExcluded { get; set; }
        double? StrikethroughPrice9VATExcluded { get; set; }
        double? StrikethroughPrice10VATExcluded { get; set; }
        double? StrikethroughPrice1VATIncluded { get; set; }
        double? StrikethroughPrice2VATIncluded { get; set; }
        double? StrikethroughPrice3VATIncluded { get; set; }
        double? StrikethroughPrice4VATIncluded { get; set; }
        double? StrikethroughPrice5VATIncluded { get; set; }
        double? StrikethroughPrice6VATIncluded { get; set; }
        double? StrikethroughPrice7VATIncluded { get; set; }
        double? StrikethroughPrice8VATIncluded { get; set; }
        double? StrikethroughPrice9VATIncluded { get; set; }
        double? StrikethroughPrice10VATIncluded { get; set; }

        IProductAttributeTextEntity TextAttribute { get; set; }

        /// <summary>
        /// Type is a plain bool, so it holds only two values and has no unset state, unlike
        /// UnmanagedStock below.
        /// </summary>
        bool Type { get; set; }

        string Facets { get; set; }

        string RemoteURL { get; set; }

        string Bundle { get; set; }

        string SageMuranoOption1Code { get; set; }

        string SageMuranoOption2Code { get; set; }

        /// <summary>
        /// Nullable bool, so null, true and false are three distinct states that callers must
        /// handle.
        /// </summary>
        Nullable<bool> UnmanagedStock { get; set; }

        bool SagePublishProduct { get; set; }

        string AmountTaxList { get; set; }

        /// <summary>
        /// The read-only change flags pair with Facets, RelatedItems, RelatedItemOf, LowerEndItems,
        /// HigherEndItems, RemoteURL, Bundle and TextAttribute. BundlesNeedToUpdate is plural while
        /// its field is Bundle.
        /// </summary>
        bool FacetsNeedToUpdate { get; }

        bool RelatedItemsNeedToUpdate { get; }
        bool RelatedItemOfNeedToUpdate { get; }
        bool LowerEndItemsNeedToUpdate { get; }
        bool HigherEndItemsNeedToUpdate { get; }
        bool RemoteURLNeedToUpdate { get; }
        bool BundlesNeedToUpdate { get; }
        bool TextAttributeNeedToUpdate { get; }
    }
}
