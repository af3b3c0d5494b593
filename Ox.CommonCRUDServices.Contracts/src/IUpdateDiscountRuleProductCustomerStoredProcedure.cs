using System;
using Ox.CRUDServices.Contracts;
using Ox.InternalConstants.Enum;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: CALIB_UpdateDiscountRuleProductCustomer
    /// Procedure de mise à jour d'une règle de remise associée à un produit et à un client.
    /// </summary>
    public interface IUpdateDiscountRuleProductCustomerStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int NAccountsId { get; set; }

    	/// <summary>
    	/// Discount rule identifier to update (need to be used on duplication) (sent 0 to create new one).
    	/// </summary>
    	int? NDRuleID { get; set; }

    	/// <summary>
    	/// Product identifier.
    	/// </summary>
    	int NProductID { get; set; }

    	/// <summary>
    	/// User identifier.
    	/// </summary>
    	int NUserID { get; set; }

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
    	/// Discount rule name.
    	/// </summary>
    	string StrName { get; set; }

    	/// <summary>
    	/// Category identifier which gets all products if discount linked on price (we need to select at least one appearance of field on all used store procedures).
    	/// </summary>
    	int? NCategoryID { get; set; }

    	/// <summary>
    	/// Language identifier.
    	/// </summary>
    	int? NLangID { get; set; }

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
        /// Sets the grid discount type from the enum, the counterpart of the CDGridType text code
        /// (Qty for quantity, Amt for amount). This rule binds one product, NProductID, to one
        /// user, NUserID, and NDRuleID set to 0 creates a new rule instead of updating one. Each
        /// FDGridLowerStepN pairs with FDGridDiscountLSN at the same index, ten pairs from 0 to 9,
        /// and the steps are quantities or amounts according to this type. Keep the grid type and
        /// the step values consistent, since a quantity step of 5 means five items while an amount
        /// step of 5 means a purchase of five currency units.
        /// </summary>
        void SetGridDiscountType(GridDiscountType gridDiscountType);

        /// <summary>
        /// Sets the discount unit from the enum, the counterpart of the CDiscountValueType text
        /// code (% for percent, Amt for amount, Fixed for fixed amount). FDiscountValue and the
        /// grid discounts are read in this unit, so the same number gives a different discount
        /// under each mode. For example, with a sale price of 100, a value of 10 gives 90 under %
        /// and 90 under Amt, but under Fixed the value is a fixed amount rather than a reduction.
        /// Set this before the procedure runs so the stored rule and its values stay consistent.
        /// ReturnValue reports 0 on success, -1 when NDRuleID is not valid, and -2 when the update
        /// fails.
        /// </summary>
        void SetDiscountType(ProductDiscountType discountType);
    }
}
