/*
 * Declares the settable values for a product update: identifiers, ten price slots with matching
 * strike prices and packaging quantities, stock, shipping, media, tax and catalogue fields.
 * Implementations are reached only through these properties, and the interface sets no call order
 * and no behaviour. OptPropertyID, ProductID, EditLinked, Mode and LastModified are non-nullable,
 * so they always hold a value. Every other member is a nullable value type or a string, so it can
 * be left as null.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    using System;

    public interface IUpdateProductStoredProcedure
    {
        Int32 OptPropertyID { get; set; }

        Int32? StockID { get; set; }

        Int32 ProductID { get; set; }

        Int32 EditLinked { get; set; }

        Int32 Mode { get; set; }

        /// <summary>
        /// LastModified is a plain DateTime, unlike DateOfAvailability further down, so callers
        /// cannot leave it null.
        /// </summary>
        DateTime LastModified { get; set; }

        /// <summary>
        /// ItemSKU and the other String members are reference types, so they can be null without a
        /// nullable marker.
        /// </summary>
        String ItemSKU { get; set; }

        /// <summary>
        /// Price has no numeric suffix; Price1 to Price4 follow it here, but Price5 to Price9 are
        /// declared further down, after PackagingQty4.
        /// </summary>
        Double? Price { get; set; }

        Double? Price1 { get; set; }

        Double? Price2 { get; set; }
        Double? Price3 { get; set; }

        Double? Price4 { get; set; }

        String DiscountGridCode { get; set; }

        Double? QuantityInStock { get; set; }

        Double? QuantityReorder { get; set; }

        Int32? StockFlags { get; set; }

        Double? Weight { get; set; }

        Double? DimensionHeight { get; set; }

        Double? DimensionWidth { get; set; }

        Double? DimensionLength { get; set; }

        Int32? TaxRateCode { get; set; }

        Double? HandlingSurcharge1ST { get; set; }

        Double? HandlingSurchargeOthers { get; set; }

        Int32? DaysToShip { get; set; }

        String SmallImgFileName { get; set; }

        String BigImgFileName { get; set; }

        Int32? TaskState { get; set; }

        String TaskComment { get; set; }

        Int32? BrandID { get; set; }

        Double? ShipPrice { get; set; }
        Double? EcoTaxTI { get; set; }
        Int32? ImageListID { get; set; }

        Int32? ZoomPosition { get; set; }

        String Url { get; set; }

        Int32? Type { get; set; }

        Double? FileID { get; set; }

        Int32? OptionIsDefault { get; set; }

        Int32? OptionPosition { get; set; }

        /// <summary>
        /// Condition, Warranty, UnitID and HighlightType are byte?, so each holds null or a value
        /// from 0 to 255.
        /// </summary>
        byte? Condition { get; set; }

        String EANCode { get; set; }

        byte? Warranty { get; set; }

        /// <summary>
        /// The lower-case double and Double name the same System.Double type, so the change of
        /// spelling here makes no difference to callers.
        /// </summary>
        double? CostPrice { get; set; }

        String MPN { get; set; }

        double? PriceStrike0 { get; set; }

        double? PriceStrike1 { get; set; }

        double? PriceStrike2 { get; set; }

        double? PriceStrike3 { get; set; }

        double? PriceStrike4 { get; set; }

        /// <summary>
        /// PackagingQty has no suffix, while PriceStrike starts at 0, so the suffixes of these
        /// ten-slot groups do not line up one to one.
        /// </summary>
        double? PackagingQty { get; set; }

        double? PackagingQty1 { get; set; }

        double? PackagingQty2 { get; set; }

        double? PackagingQty3 { get; set; }

        double? PackagingQty4 { get; set; }

        Double? Price5 { get; set; }

        Double? Price6 { get; set; }

        Double? Price7 { get; set; }

        Double? Price8 { get; set; }

        Double? Price9 { get; set; }

        double? PriceStrike5 { get; set; }

        double? PriceStrike6 { get; set; }

        double? PriceStrike7 { get; set; }

        double? PriceStrike8 { get; set; }

        double? PriceStrike9 { get; set; }

        double? PackagingQty5 { get; set; }

        double? PackagingQty6 { get; set; }

        double? PackagingQty7 { get; set; }

        double? PackagingQty8 { get; set; }

        double? PackagingQty9 { get; set; }

        /// <summary>
        /// DRuleID1 is declared before DRuleID0; member order has no effect in an interface, and
        /// all ten are double?.
        /// </summary>
        double? DRuleID1 { get; set; }

        double? DRuleID0 { get; set; }

        double? DRuleID2 { get; set; }

        double? DRuleID3 { get; set; }

        double? DRuleID4 { get; set; }

        double? DRuleID5 { get; set; }

        double? DRuleID6 { get; set; }

        double? DRuleID7 { get; set; }

        double? DRuleID8 { get; set; }

        double? DRuleID9 { get; set; }

        String CanonicalURL { get; set; }

        Int32? FamilyCatID { get; set; }

        Byte? UnitID { get; set; }

        Int32? LinkedSellID { get; set; }

        Int32? TaxClassID { get; set; }

        /// <summary>
        /// DateOfAvailability is nullable, so unlike LastModified it can be left unset.
        /// </summary>
        DateTime? DateOfAvailability { get; set; }

        String AmountTaxList { get; set; }

        byte? HighlightType { get; set; }
    }
}
