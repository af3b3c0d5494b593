/*
 * Declares the full product record. It combines the header, identification and quantity contracts
 * with stock flags, the out-of-stock behaviour and a large set of aggregated fields. These cover
 * dimensions, category slots, family and brand, image file lists with their size settings, and
 * numbered price, strike price, packaging quantity and DRuleID slots. They also cover options,
 * reviews and tax class data. The numbered slots are separate properties rather than arrays, so
 * any code that walks through them must name each property.
 */
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.CRUDServices.Contracts;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxServices.Data;
using System;
using System.Collections.Generic;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataProduct : IDataProductHeader, IDataIdentifProduct,   IInfosData, IValnetiaData, IData, IDataProductQTY, IAgregatIdentity
    {
        /// <summary>
        /// StockFlags is typed as the ProductFlags enum, so it holds flag values rather than a
        /// count.
        /// </summary>
        ProductFlags StockFlags { get; set; }

        /// <summary>
        /// Defines that behavior of the site in case of insufficient quantity.
        /// </summary>
        SaleIfOutOfStockScenarioFlags SaleIfOutOfStockScenarioFlags { get; set; }

        #region "Aggregated fields"
        double? DimensionHeight { get; set; }
        double? DimensionLength { get; set; }
        double? DimensionWidth { get; set; }
        double? Weight { get; set; }
        /// <summary>
        /// CategoryID plus CategoryID1 to CategoryID9 give ten id slots, while the names run from
        /// Category1Name to Category10Name. The two numberings are offset by one, so check which id
        /// and name belong together before mapping them.
        /// </summary>
        int? CategoryID { get; set; }
        int? CategoryID1 { get; set; }
        int? CategoryID2 { get; set; }
        int? CategoryID3 { get; set; }
        int? CategoryID4 { get; set; }
        int? CategoryID5 { get; set; }
        int? CategoryID6 { get; set; }
        int? CategoryID7 { get; set; }
        int? CategoryID8 { get; set; }
        int? CategoryID9 { get; set; }
        int? FamilyCatID { get; set; }
        byte? UnitID { get; set; }
        int? BrandID { get; set; }
        string Category1Name { get; set; }
        string Category2Name { get; set; }
        string Category3Name { get; set; }
        string Category4Name { get; set; }
        string Category5Name { get; set; }
        string Category6Name { get; set; }
        string Category7Name { get; set; }
        string Category8Name { get; set; }
        string Category9Name { get; set; }
        string Category10Name { get; set; }
        string FamilyName { get; set; }
        string BrandName { get; set; }


        /// <summary>
        /// Image file names are lists with one entry per image. In IDataImagesList, by contrast,
        /// each record holds a single ImgFileName. The size settings below repeat those of
        /// IDataImagesListSettings.
        /// </summary>
        IList<string> ImgFileName { get; set; }
        IList<string> ThumbnailImgFileName { get; set; }
        IList<string> ZoomImgFileName { get; set; }

        short? ImgHeight { get; set; }
        short? ImgWidth { get; set; }
        byte? ThumbnailChangeMode { get; set; }
        short? ThumbnailImgWidth { get; set; }
        short? ZoomHeight { get; set; }
        short? ZoomWidth { get; set; }


        int? OptionIsDefault { get; set; }
        int? StockID { get; set; }
        int? Type { get; set; }
        double? FileID { get; set; }
        string TaskComment { get; set; }
        string Url { get; set; }
        int? OptionPosition { get; set; }
        /// <summary>
        /// TaxRateCode is a required int, while TaxClassID further down is nullable.
        /// </summary>
        int TaxRateCode { get; set; }
        bool? LinkedUpdating { get; set; }

        string EANCode { get; set; }
        byte? Condition { get; set; }
        byte? Warranty { get; set; }

        double? CostPrice { get; set; }
        int? CrossSellID { get; set; }
        int? UpSellID { get; set; }
        int? LinkedSellID { get; set; }
        int? Position { get; set; }
        string MPN { get; set; }


        /// <summary>
        /// Price and Price1 to Price9 give ten price slots. The strike prices instead run from
        /// PriceStrike0 to PriceStrike9, so the two sets are numbered differently.
        /// </summary>
        double? Price { get; set; }
        double? Price1 { get; set; }
        double? Price2 { get; set; }
        double? Price3 { get; set; }
        double? Price4 { get; set; }
        double? Price5 { get; set; }
        double? Price6 { get; set; }
        double? Price7 { get; set; }
        double? Price8 { get; set; }
        double? Price9 { get; set; }

        double? PriceStrike0 { get; set; }
        double? PriceStrike1 { get; set; }
        double? PriceStrike2 { get; set; }
        double? PriceStrike3 { get; set; }
        double? PriceStrike4 { get; set; }
        double? PriceStrike5 { get; set; }
        double? PriceStrike6 { get; set; }
        double? PriceStrike7 { get; set; }
        double? PriceStrike8 { get; set; }
        double? PriceStrike9 { get; set; }

        /// <summary>
        /// The packaging quantities are non-nullable doubles, so they always hold a value, and 0 is
        /// the default for a double.
        /// </summary>
        double PackagingQty { get; set; }
        double PackagingQty1 { get; set; }
        double PackagingQty2 { get; set; }
        double PackagingQty3 { get; set; }
        double PackagingQty4 { get; set; }
        double PackagingQty5 { get; set; }
        double PackagingQty6 { get; set; }
        double PackagingQty7 { get; set; }
        double PackagingQty8 { get; set; }
        double PackagingQty9 { get; set; }

        /// <summary>
        /// Option1 and Option2 are plain strings here, whereas IDataProductAttributes exposes them
        /// as IDataProductMultipleAttribute objects.
        /// </summary>
        string Option1 { get; set; }
        string Option2 { get; set; }
        int? CustomFieldType { get; set; }
        string CustomFieldName { get; set; }
        string CanonicalURL { get; set; }
        short? ReviewRating { get; set; }
        short? ReviewCount { get; set; }

        /// <summary>
        /// DRuleID0 to DRuleID9 are numbered from zero, like the strike prices.
        /// </summary>
        int? DRuleID0 { get; set; }
        int? DRuleID1 { get; set; }
        int? DRuleID2 { get; set; }
        int? DRuleID3 { get; set; }
        int? DRuleID4 { get; set; }
        int? DRuleID5 { get; set; }
        int? DRuleID6 { get; set; }
        int? DRuleID7 { get; set; }
        int? DRuleID8 { get; set; }
        int? DRuleID9 { get; set; }
        byte? PackagingVersion { get; set; }
        int? TaxClassID { get; set; }
        string TaxClassName { get; set; }
        string AmountTaxList { get; set; }
        DateTime? DateOfAvailability { get; set; }
        byte? HighlightType { get; set; }
        int? State { get; set; }
        DateTime? DateCreated { get; set; }
        #endregion
    }
}
