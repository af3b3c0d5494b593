using System;
using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: MDOWS_DuplicateProduct
    /// Procédure de duplication d'un produit.
    /// </summary>
    public interface IDuplicateProductStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int AccountId { get; set; }

    	/// <summary>
    	/// BigImgFileName.
    	/// </summary>
    	string BigImgFileName { get; set; }

    	/// <summary>
    	/// BrandID.
    	/// </summary>
    	int? BrandID { get; set; }

    	/// <summary>
    	/// Category identifier.
    	/// </summary>
    	int? CategoryID { get; set; }

    	/// <summary>
    	/// CategoryID1.
    	/// </summary>
    	int? CategoryID1 { get; set; }

    	/// <summary>
    	/// CategoryID2.
    	/// </summary>
    	int? CategoryID2 { get; set; }

    	/// <summary>
    	/// CategoryID3.
    	/// </summary>
    	int? CategoryID3 { get; set; }

    	/// <summary>
    	/// CategoryID4.
    	/// </summary>
    	int? CategoryID4 { get; set; }

    	/// <summary>
    	/// CategoryID5.
    	/// </summary>
    	int? CategoryID5 { get; set; }

    	/// <summary>
    	/// CategoryID6.
    	/// </summary>
    	int? CategoryID6 { get; set; }

    	/// <summary>
    	/// CategoryID7.
    	/// </summary>
    	int? CategoryID7 { get; set; }

    	/// <summary>
    	/// CategoryID8.
    	/// </summary>
    	int? CategoryID8 { get; set; }

    	/// <summary>
    	/// CategoryID9.
    	/// </summary>
    	int? CategoryID9 { get; set; }

    	/// <summary>
    	/// Condition.
    	/// </summary>
    	byte? Condition { get; set; }

    	/// <summary>
    	/// CostPrice.
    	/// </summary>
    	double? CostPrice { get; set; }

    	/// <summary>
    	/// CrossSellID.
    	/// </summary>
    	int? CrossSellID { get; set; }

    	/// <summary>
    	/// CustomFieldType.
    	/// </summary>
    	int? CustomFieldType { get; set; }

    	/// <summary>
    	/// CustomFieldName.
    	/// </summary>
    	string CustomFieldName { get; set; }

    	/// <summary>
    	/// DaysToShip.
    	/// </summary>
    	int? DaysToShip { get; set; }

    	/// <summary>
    	/// Description.
    	/// </summary>
    	string Description { get; set; }

    	/// <summary>
    	/// DimensionHeight.
    	/// </summary>
    	double? DimensionHeight { get; set; }

    	/// <summary>
    	/// DimensionLength.
    	/// </summary>
    	double? DimensionLength { get; set; }

    	/// <summary>
    	/// DimensionWidth.
    	/// </summary>
    	double? DimensionWidth { get; set; }

    	/// <summary>
    	/// DiscountGridCode.
    	/// </summary>
    	string DiscountGridCode { get; set; }

    	/// <summary>
    	/// DuplicateFromID: Product identifier.
    	/// </summary>
    	int DuplicateFromID { get; set; }

    	/// <summary>
    	/// EANCode.
    	/// </summary>
    	string EANCode { get; set; }

    	/// <summary>
    	/// EcoTaxTI.
    	/// </summary>
    	double? EcoTaxTI { get; set; }

    	/// <summary>
    	/// EditLinked.
    	/// </summary>
    	int EditLinked { get; set; }

    	/// <summary>
    	/// FieldList.
    	/// </summary>
    	string FieldList { get; set; }

    	/// <summary>
    	/// FileID.
    	/// </summary>
    	double? FileID { get; set; }

    	/// <summary>
    	/// HandlingSurcharge1ST.
    	/// </summary>
    	double? HandlingSurcharge1ST { get; set; }

    	/// <summary>
    	/// HandlingSurchargeOthers.
    	/// </summary>
    	double? HandlingSurchargeOthers { get; set; }

    	/// <summary>
    	/// ImageListID.
    	/// </summary>
    	int? ImageListID { get; set; }

    	/// <summary>
    	/// ItemSKU.
    	/// </summary>
    	string ItemSKU { get; set; }

    	/// <summary>
    	/// LangID.
    	/// </summary>
    	int? LangID { get; set; }

    	/// <summary>
    	/// LastModified.
    	/// </summary>
    	DateTime LastModified { get; set; }

    	/// <summary>
    	/// LongDescription.
    	/// </summary>
    	string LongDescription { get; set; }

    	/// <summary>
    	/// MetaDescription.
    	/// </summary>
    	string MetaDescription { get; set; }

    	/// <summary>
    	/// MetaKeywords.
    	/// </summary>
    	string MetaKeywords { get; set; }

    	/// <summary>
    	/// MetaTitle.
    	/// </summary>
    	string MetaTitle { get; set; }

    	/// <summary>
    	/// MPN.
    	/// </summary>
    	string MPN { get; set; }

    	/// <summary>
    	/// Name.
    	/// </summary>
    	string Name { get; set; }

    	/// <summary>
    	/// Option1.
    	/// </summary>
    	string Option1 { get; set; }

    	/// <summary>
    	/// Option2.
    	/// </summary>
    	string Option2 { get; set; }

    	/// <summary>
    	/// PackagingQty.
    	/// </summary>
    	double? PackagingQty { get; set; }

    	/// <summary>
    	/// PackagingQty1.
    	/// </summary>
    	double? PackagingQty1 { get; set; }

    	/// <summary>
    	/// PackagingQty2.
    	/// </summary>
    	double? PackagingQty2 { get; set; }

    	/// <summary>
    	/// PackagingQty3.
    	/// </summary>
    	double? PackagingQty3 { get; set; }

    	/// <summary>
    	/// PackagingQty4.
    	/// </summary>
    	double? PackagingQty4 { get; set; }

    	/// <summary>
    	/// Position.
    	/// </summary>
    	int? Position { get; set; }

    	/// <summary>
    	/// Price.
    	/// </summary>
    	double? Price { get; set; }

    	/// <summary>
    	/// Price1.
    	/// </summary>
    	double? Price1 { get; set; }

    	/// <summary>
    	/// Price2.
    	/// </summary>
    	double? Price2 { get; set; }

    	/// <summary>
    	/// Price3.
    	/// </summary>
    	double? Price3 { get; set; }

    	/// <summary>
    	/// Price4.
    	/// </summary>
    	double? Price4 { get; set; }

    	/// <summary>
    	/// PriceStrike0.
    	/// </summary>
    	double? PriceStrike0 { get; set; }

    	/// <summary>
    	/// PriceStrike1.
    	/// </summary>
    	double? PriceStrike1 { get; set; }

    	/// <summary>
    	/// PriceStrike2.
    	/// </summary>
    	double? PriceStrike2 { get; set; }

    	/// <summary>
    	/// PriceStrike3.
    	/// </summary>
    	double? PriceStrike3 { get; set; }

    	/// <summary>
    	/// PriceStrike4.
    	/// </summary>
    	double? PriceStrike4 { get; set; }

    	/// <summary>
    	/// QuantityInStock.
    	/// </summary>
    	double? QuantityInStock { get; set; }

    	/// <summary>
    	/// QuantityReorder.
    	/// </summary>
    	double? QuantityReorder { get; set; }

    	/// <summary>
    	/// ShipPrice.
    	/// </summary>
    	double? ShipPrice { get; set; }

    	/// <summary>
    	/// SmallImgFileName.
    	/// </summary>
    	string SmallImgFileName { get; set; }

    	/// <summary>
    	/// StockFlags.
    	/// </summary>
    	int? StockFlags { get; set; }

    	/// <summary>
    	/// TaskComment.
    	/// </summary>
    	string TaskComment { get; set; }

    	/// <summary>
    	/// TaskState.
    	/// </summary>
    	int? TaskState { get; set; }

    	/// <summary>
    	/// TaxRateCode.
    	/// </summary>
    	int? TaxRateCode { get; set; }

    	/// <summary>
    	/// Type: Product type.
    	/// </summary>
    	int? Type { get; set; }

    	/// <summary>
    	/// UpSellID.
    	/// </summary>
    	int? UpSellID { get; set; }

    	/// <summary>
    	/// URL.
    	/// </summary>
    	string Url { get; set; }

    	/// <summary>
    	/// Warranty.
    	/// </summary>
    	byte? Warranty { get; set; }

    	/// <summary>
    	/// Weight.
    	/// </summary>
    	double? Weight { get; set; }

    	/// <summary>
    	/// ZoomPosition.
    	/// </summary>
    	int? ZoomPosition { get; set; }

    	#region Varia
    	/// <summary>
    	/// Retour: Must be (return in all cases)
    	/// 0 si ok
    	/// -1 En premier paramètre la valeur transmise pour le param pnPRODUCTID n'est pas valide
    	/// -2 Erreur lors de la duplication
    	/// </summary>
    	int ReturnValue { get; set; }
		#endregion
    }
}
