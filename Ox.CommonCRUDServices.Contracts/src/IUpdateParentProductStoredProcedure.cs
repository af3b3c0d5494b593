using System;
using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: MDOWS_UpdateParentProduct
    /// Procédure de mise à jour d'un produit.
    /// </summary>
    public interface IUpdateParentProductStoredProcedure
    {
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
    	/// CustomFieldName.
    	/// </summary>
    	string CustomFieldName { get; set; }

    	/// <summary>
    	/// CustomFieldtype.
    	/// </summary>
    	int? CustomFieldtype { get; set; }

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
    	/// QuantityReorder.
    	/// </summary>
    	double? QuantityReorder { get; set; }

    	/// <summary>
    	/// Retour: Toujours (return dans tous les cas)
    	/// 0 si mise à jour correcte
    	/// 1 Erreur sur le paramètre pnParentID (Produit inexistant.)
    	/// 2 Erreur sur le paramètre pnParentID (Produit de type option avec des produits filles associés.)
    	/// 3 Erreur sur le paramètre pnType (Type inexistant.)
    	/// 4 Erreur sur le paramètre pnTaxRateCode (Code taux de TVA inexistant.)
    	/// </summary>
    	int ReturnValue { get; set; }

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
    	/// Type.
    	/// </summary>
    	int? Type { get; set; }

    	/// <summary>
    	/// UpSellID.
    	/// </summary>
    	int? UpSellID { get; set; }

    	/// <summary>
    	/// Url.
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
    }
}
