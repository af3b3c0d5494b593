/*
 * Defines the common shape of a catalog product, serialized under the XML root Product. It covers
 * texts, SEO fields, dimensions, prices, discount rules, categories, stock display switches,
 * images and tax amounts. Most scalars are nullable, so an instance can leave a field without a
 * value, which is distinct from zero or false. The image and tax-amount lists are get-only arrays,
 * with add and remove methods declared beside them.
 */
using System;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// ICloneable.Clone returns object, so callers cast the copy back to IProductBaseEntity;
    /// whether nested entities end up shared or copied depends on the implementation.
    /// </summary>
    [XmlRoot("Product")]
    public interface IProductBaseEntity: IProductIdEntity, ICloneable
    {

        #region accessor


        string BigImgFileName { get; set; }

        Int32? DaysToShip { get; set; }

		string Description { get; set; }


        /// <summary>
        /// The dimensions and Weight are integers, so fractional measures cannot be carried and
        /// must be rounded before they are set.
        /// </summary>
        Int32? DimensionHeight { get; set; }


        Int32? DimensionLength { get; set; }


        Int32? DimensionWidth { get; set; }

		Int32? Weight { get; set; }


        /// <summary>
        /// Money-like values here are double? rather than decimal, so sums can show binary
        /// rounding: 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        double? EcotaxTI { get; set; }


        double? HandlingSurcharge1ST { get; set; }


        double? HandlingSurchargeOthers { get; set; }


        double? ShipPrice { get; set; }

		string LongDescription { get; set; }

		string MetaDescription { get; set; }

		string MetaKeywords { get; set; }

		string MetaTitle { get; set; }

		string Name { get; set; }

		/// <summary>
		/// Price and Price1 to Price9 give ten slots; DiscountRuleId and StrikethroughPrice follow
		/// the same pattern of one unnumbered slot plus nine numbered ones.
		/// </summary>
		IPriceVATModeEntity Price { get; set; }

		IPriceVATModeEntity Price1 { get; set; }

		IPriceVATModeEntity Price2 { get; set; }

		IPriceVATModeEntity Price3 { get; set; }

		IPriceVATModeEntity Price4 { get; set; }

		IPriceVATModeEntity Price5 { get; set; }

		IPriceVATModeEntity Price6 { get; set; }

		IPriceVATModeEntity Price7 { get; set; }

		IPriceVATModeEntity Price8 { get; set; }

		IPriceVATModeEntity Price9 { get; set; }

		IDiscountRuleIdEntity DiscountRuleId { get; set; }

		IDiscountRuleIdEntity DiscountRuleId1 { get; set; }

		IDiscountRuleIdEntity DiscountRuleId2 { get; set; }

		IDiscountRuleIdEntity DiscountRuleId3 { get; set; }

		IDiscountRuleIdEntity DiscountRuleId4 { get; set; }

		IDiscountRuleIdEntity DiscountRuleId5 { get; set; }

		IDiscountRuleIdEntity DiscountRuleId6 { get; set; }

		IDiscountRuleIdEntity DiscountRuleId7 { get; set; }

		IDiscountRuleIdEntity DiscountRuleId8 { get; set; }

		IDiscountRuleIdEntity DiscountRuleId9 { get; set; }

		string DiscountGridCode { get; set; }

		/// <summary>
		/// There are also ten category slots, but these are numbered 1 to 10 instead of starting
		/// unnumbered like the price slots.
		/// </summary>
		ICategoryEntity Category1 { get; set; }

		ICategoryEntity Category2 { get; set; }

		ICategoryEntity Category3 { get; set; }

		ICategoryEntity Category4 { get; set; }

		ICategoryEntity Category5 { get; set; }

		ICategoryEntity Category6 { get; set; }

		ICategoryEntity Category7 { get; set; }

		ICategoryEntity Category8 { get; set; }

		ICategoryEntity Category9 { get; set; }

		ICategoryEntity Category10 { get; set; }

		IBrandEntity Brand { get; set; }

		double? TaxRate { get; set; }

		string SmallImgFileName { get; set; }

		bool? ShowIfOutOfStock { get; set; }

		bool? SaleIfOutOfStock { get; set; }

		bool? ShowDaysToship { get; set; }

		bool? ShowInStockNote { get; set; }

		bool? ShowStockLevel { get; set; }

		/// <summary>
		/// A nullable int rather than a bool, so it can hold more than two cases; this contract
		/// does not define the values.
		/// </summary>
		int? SaleIfOutOfStockScenario { get; set; }

		DateTime? LastUpdateDate { get; set; }

		short? AdditionalImagesWidth { get; set; }

		short? AdditionalImagesHeight { get; set; }

		short? AdditionalImagesThumbnailWidth { get; set; }

		short? AdditionalImagesZoomWidth { get; set; }

		/// <summary>
		/// byte? limits this to 0–255, while the short? image sizes around it range from −32768 to
		/// 32767.
		/// </summary>
		byte? AdditionalImagesZoomPosition { get; set; }

		short? AdditionalImagesZoomHeight { get; set; }

		byte? AdditionalImagesThumbnailChangeMode { get; set; }

		/// <summary>
		/// Get-only, so the array cannot be replaced through this property; the contract offers the
		/// methods below to change entries.
		/// </summary>
		IImagesListIdEntity[] ImagesList { get; }

		void RemoveAllFromImageListId();

		/// <summary>
		/// Adds one entry holding the main, thumbnail and zoom file names together.
		/// </summary>
		void AddToImagesListId(string ImgFileName, string ThumbnailImgFileName, string ZoomImgFileName);

		int ImageListIdCount();

		/// <summary>
		/// Removes by position i; the contract defines no behaviour for an i outside 0 to
		/// ImageListIdCount() − 1.
		/// </summary>
		void RemoveImagesListIdAt(int i);

		/// <summary>
		/// LinkedItemID, LinkedItemSKU and LinkedItemLanguage form a group naming a linked item.
		/// </summary>
		Int32? LinkedItemID { get; set; }

		string LinkedItemSKU { get; set; }

		string LinkedItemLanguage { get; set; }

		bool? OptionIsDefault { get; set; }

		string EANCode { get; set; }

		byte? ItemCondition { get; set; }

		byte? Guarantee { get; set; }


        double? Cost { get; set; }


        bool? Visible { get; set; }


        Int32? Position { get; set; }

		string MPN { get; set; }

		IPriceVATModeEntity StrikethroughPrice { get; set; }

		IPriceVATModeEntity StrikethroughPrice1 { get; set; }

		IPriceVATModeEntity StrikethroughPrice2 { get; set; }

		IPriceVATModeEntity StrikethroughPrice3 { get; set; }

		IPriceVATModeEntity StrikethroughPrice4 { get; set; }

		IPriceVATModeEntity StrikethroughPrice5 { get; set; }

		IPriceVATModeEntity StrikethroughPrice6 { get; set; }

		IPriceVATModeEntity StrikethroughPrice7 { get; set; }

		IPriceVATModeEntity StrikethroughPrice8 { get; set; }

		IPriceVATModeEntity StrikethroughPrice9 { get; set; }

		ITaxClassEntity TaxClass { get; set; }

		string CanonicalURLCustomizedContent { get; set; }

		double? ReviewRating { get; set; }

		/// <summary>
		/// short? caps the count at 32767.
		/// </summary>
		short? ReviewCount { get; set; }

		string TaxCountryISOCode { get; set; }

		string FamilyName { get; set; }

		string UrlExternalLink { get; set; }

		string Comment { get; set; }

		int? ItemType { get; set; }

		DateTime? DateOfAvailability { get; set; }

		byte? HighlightType { get; set; }
        /// <summary>
        /// "State" is used for several options:
        /// * Product in draft mode or enabled
        /// When 0: the product is in the draft mode.
        /// When 1: The product is enabled.
        /// * The product has variations or not
        /// When 0: The product has variations.
        /// When 1: The product does not have variation
        /// * Tooltip for compare
        /// When 0: The product tooltip is shown in compare
        /// When 1: The product tooltip is not shown in compare
        /// </summary>
        int? State { get; set; }

		/// <summary>
		/// Get-only like ImagesList. AddToTaxAmountList builds an entry from an OxID and a value,
		/// RemoveFromTaxAmountList takes an existing entry, and RemoveAllFromTaxAmountList clears
		/// them all.
		/// </summary>
		ITaxAmountEntity[] TaxAmountList { get; }

		void AddToTaxAmountList(int OxID, double value);

		void RemoveFromTaxAmountList(ITaxAmountEntity taxAmount);

		void RemoveAllFromTaxAmountList();

		DateTime? CreationDate { get; set; }

		bool? HasAttributes { get; set; }

        bool? DynamicImages { get; set; }

		#endregion
	}
}
