/*
 * Describes one price line of a product, keyed by product ID and price index. It holds
 * struck-through and current prices, each with VAT excluded and included, plus a tax rate, a
 * packaging unit and a discount rule name.
 */
#region Namespace Directives
using System;
using Ox.Sys.OxServices.Data;
using Ox.CRUDServices.Contracts;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataProductPrices
    /// <summary>
    /// Besides the non-generic IComparable, implementers must compare and test equality against a
    /// bare int, so a price can be matched against an int key; which member is compared is left to
    /// the implementer.
    /// </summary>
    public interface IDataProductPrices : IInfosData, IComparable, IComparable<int>, IEquatable<int>
    {
        #region members
        int ProductID { get; set; }
        int PriceIndex { get; set; }
        /// <summary>
        /// All amounts are nullable doubles, so an absent price stays null rather than reading as
        /// 0.
        /// </summary>
        Nullable<double> StrikethroughPriceVATExcluded { get; set; }
        Nullable<double> StrikethroughPriceVATIncluded { get; set; }
        Nullable<double> PriceVATExcluded { get; set; }
        Nullable<double> PriceVATIncluded { get; set; }
        Nullable<double> TaxRateValue { get;  set; }
        Nullable<double> PackagingUnit { get; set; }
        string DiscountRuleName { get; set; }
        #endregion members
    }
    #endregion
}
