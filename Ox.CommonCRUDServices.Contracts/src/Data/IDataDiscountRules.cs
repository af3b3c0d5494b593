/*
 * Declares the properties a discount rule record exposes over the CRUD contract, on top of the
 * members of IInfosData.
 */
using System;
using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Discount rule record of the local database: dates, discount grid steps, target product,
    /// user or family, and the state of its upload.
    /// </summary>
    public interface IDataDiscountRules : IInfosData
    {
        DateTime? DateBegin { get; set; }
        DateTime? DateEnd { get; set; }
        /// <summary>
        /// Each of the two grid series has ten numbered slots, 0 to 9, and every slot is nullable,
        /// so a record may fill only some of them.
        /// </summary>
        double? DGridDiscountLS0 { get; set; }
        double? DGridDiscountLS1 { get; set; }
        double? DGridDiscountLS2 { get; set; }
        double? DGridDiscountLS3 { get; set; }
        double? DGridDiscountLS4 { get; set; }
        double? DGridDiscountLS5 { get; set; }
        double? DGridDiscountLS6 { get; set; }
        double? DGridDiscountLS7 { get; set; }
        double? DGridDiscountLS8 { get; set; }
        double? DGridDiscountLS9 { get; set; }
        double? DGridLowerStep0 { get; set; }
        double? DGridLowerStep1 { get; set; }
        double? DGridLowerStep2 { get; set; }
        double? DGridLowerStep3 { get; set; }
        double? DGridLowerStep4 { get; set; }
        double? DGridLowerStep5 { get; set; }
        double? DGridLowerStep6 { get; set; }
        double? DGridLowerStep7 { get; set; }
        double? DGridLowerStep8 { get; set; }
        double? DGridLowerStep9 { get; set; }
        string DiscountCoupon { get; set; }
        int? Position { get; set; }
        int? ProductID { get; set; }
        int? UserID { get; set; }
        string Name { get; set; }
        int? PriceIndex { get; set; }
        /// <summary>
        /// DiscountType and GridDiscountType are plain shorts, so unlike most members here they
        /// always carry a value.
        /// </summary>
        short DiscountType { get; set; }
        double? DiscountValue { get; set; }
        short GridDiscountType { get; set; }
        bool? ShowStrikePrice { get; set; }
        bool? Active { get; set; }
        string ProductFamily { get; set; }
        string OriginalDiscount { get; set; }
        bool? StopProcessingDiscount { get; set; }
        /// <summary>
        /// Error and ProcessID are strings and TaskState a nullable int, so each may be left empty.
        /// </summary>
        string Error { get; set; }
        string ProcessID { get; set; }
        int? TaskState { get; set; }
        int? Type { get; set; }
        /// <summary>
        /// SubType and DGridType are nullable bytes, holding 0 to 255 when set.
        /// </summary>
        byte? SubType { get; set; }
        byte? DGridType { get; set; }
        int? FamilyCatID { get; set; }
    }
}
