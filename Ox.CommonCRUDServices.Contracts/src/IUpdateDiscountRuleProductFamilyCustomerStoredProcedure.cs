using System;
using Ox.CRUDServices.Contracts;
using Ox.InternalConstants.Enum;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: CALIB_UpdateDiscountRuleProductFamilyCustomer
    /// Procedure de mise à jour d'une règle de remise associée à un client et ligne produit.
    /// </summary>
    public interface IUpdateDiscountRuleProductFamilyCustomerStoredProcedure
    {
    	/// <summary>
    	/// Sets whether the discounted price, the old one should be indicate as strike (crossed) (1), or not (0).
    	/// </summary>
    	byte? BShowStrikePrice { get; set; }

    	/// <summary>
    	/// Sets to what state sets the results in product(0：Create，1：Nothing，2：Delete).
    	/// </summary>
    	byte? BTaskState { get; set; }

    	/// <summary>
    	/// Sets the discount type：Qty: By Quantity/ Amt：By Amount
    	/// </summary>
    	string CDGridType { get; set; }

    	/// <summary>
    	/// Sets the discount unit：% = Percent / Amt = Amount / Fixed = Fixed Amount
    	/// </summary>
    	string CDiscountValueType { get; set; }

    	/// <summary>
    	/// Discount start date.
    	/// </summary>
    	DateTime? DtDateBegin { get; set; }

    	/// <summary>
    	/// Discount expired date.
    	/// </summary>
    	DateTime? DtDateEnd { get; set; }

    	/// <summary>
    	/// Grid discount 0.
    	/// </summary>
    	double? FDGridDiscountLS0 { get; set; }

    	/// <summary>
    	/// Grid discount 1.
    	/// </summary>
    	double? FDGridDiscountLS1 { get; set; }

    	/// <summary>
    	/// Grid discount 2.
    	/// </summary>
    	double? FDGridDiscountLS2 { get; set; }

    	/// <summary>
    	/// Grid discount 3.
    	/// </summary>
    	double? FDGridDiscountLS3 { get; set; }

    	/// <summary>
    	/// Grid discount 4.
    	/// </summary>
    	double? FDGridDiscountLS4 { get; set; }

    	/// <summary>
    	/// Grid discount 5.
    	/// </summary>
    	double? FDGridDiscountLS5 { get; set; }

    	/// <summary>
    	/// Grid discount 6.
    	/// </summary>
    	double? FDGridDiscountLS6 { get; set; }

    	/// <summary>
    	/// Grid discount 7.
    	/// </summary>
    	double? FDGridDiscountLS7 { get; set; }

    	/// <summary>
    	/// Grid discount 8.
    	/// </summary>
    	double? FDGridDiscountLS8 { get; set; }

    	/// <summary>
    	/// Grid discount 9.
    	/// </summary>
    	double? FDGridDiscountLS9 { get; set; }

    	/// <summary>
    	/// Grid lower step (amount or quantity） 0.
    	/// </summary>
    	double? FDGridLowerStep0 { get; set; }

    	/// <summary>
    	/// Grid lower step (amount or quantity） 1.
    	/// </summary>
    	double? FDGridLowerStep1 { get; set; }

    	/// <summary>
    	/// Grid lower step (amount or quantity） 2.
    	/// </summary>
    	double? FDGridLowerStep2 { get; set; }

    	/// <summary>
    	/// Grid lower step (amount or quantity） 3.
    	/// </summary>
    	double? FDGridLowerStep3 { get; set; }

    	/// <summary>
    	/// Grid lower step (amount or quantity） 4.
    	/// </summary>
    	double? FDGridLowerStep4 { get; set; }

    	/// <summary>
    	/// Grid lower step (amount or quantity） 5.
    	/// </summary>
    	double? FDGridLowerStep5 { get; set; }

    	/// <summary>
    	/// Grid lower step (amount or quantity） 6.
    	/// </summary>
    	double? FDGridLowerStep6 { get; set; }

    	/// <summary>
    	/// Grid lower step (amount or quantity） 7.
    	/// </summary>
    	double? FDGridLowerStep7 { get; set; }

    	/// <summary>
    	/// Grid lower step (amount or quantity） 8.
    	/// </summary>
    	double? FDGridLowerStep8 { get; set; }

    	/// <summary>
    	/// Grid lower step (amount or quantity） 9.
    	/// </summary>
    	double? FDGridLowerStep9 { get; set; }

    	/// <summary>
    	/// Discount value to apply on sale price.
    	/// </summary>
    	double FDiscountValue { get; set; }

    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int NAccountsId { get; set; }

    	/// <summary>
    	/// Category identifier which gets all products if discount linked on price (we need to select at least one appearance of field on all used store procedures).
    	/// </summary>
    	int? NCategoryID { get; set; }

    	/// <summary>
    	/// Discount rule identifier to update (need to be used on duplication) (sent 0 to create new one).
    	/// </summary>
    	int? NDRuleID { get; set; }

    	/// <summary>
    	/// Product family category identifier (ProductFamily->Name property if Type is equal to 0).
    	/// </summary>
    	int NFamilyCatID { get; set; }

    	/// <summary>
    	/// Language identifier.
    	/// </summary>
    	int? NLangID { get; set; }

    	/// <summary>
    	/// User identifier.
    	/// </summary>
    	int NUserID { get; set; }

    	/// <summary>
    	/// Retour: Must be (return in all cases)
    	/// 0 si ok
    	/// -1 En premier paramètre la valeur transmise pour le param NDRuleID n'est pas valide
    	/// -2 Erreur lors de la mise à jour de la règle de remise
    	/// </summary>
    	int ReturnValue { get; set; }

    	/// <summary>
    	/// Coupon code if needed.
    	/// </summary>
    	string StrDiscountCoupon { get; set; }

    	/// <summary>
    	/// Discount rule name.
    	/// </summary>
    	string StrName { get; set; }

    	/// <summary>
    	/// Comment.
    	/// </summary>
    	string StrTaskComment { get; set; }

    	/// <summary>
    	/// Description.
    	/// </summary>
    	string StrDescription { get; set; }

    	/// <summary>
    	/// Stops the processing of the discounts.
    	/// </summary>
    	bool? BStopProcessingDiscount { get; set; }

        /// <summary>
        /// Sets the discount unit from the enum, the counterpart of the CDiscountValueType text
        /// code (% for percent, Amt for amount, Fixed for fixed amount). This rule binds a product
        /// family category, NFamilyCatID, to one user, NUserID, and NDRuleID set to 0 creates a new
        /// rule instead of updating one. FDiscountValue and the ten grid discounts are read in this
        /// unit, so switching the unit without changing the values changes the discount actually
        /// applied. ReturnValue reports 0 on success, -1 when NDRuleID is not valid, and -2 when
        /// the update fails.
        /// </summary>
        void SetDiscountType(ProductDiscountType discountType);

        /// <summary>
        /// Sets the grid discount type from the enum, the counterpart of the CDGridType text code
        /// (Qty for quantity, Amt for amount). The grid lower steps are compared as quantities or
        /// as amounts according to this type, and each FDGridLowerStepN pairs with
        /// FDGridDiscountLSN at the same index from 0 to 9. For example, under Qty a step of 10
        /// with a discount of 5 applies that discount from ten items; under Amt the same step
        /// applies from a purchase of ten currency units. Keep this type and the step values in the
        /// same unit when you change either one.
        /// </summary>
        void SetGridDiscountType(GridDiscountType gridDiscountType);
    }
}
