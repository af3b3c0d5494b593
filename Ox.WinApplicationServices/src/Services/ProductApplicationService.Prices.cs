/*
 * Copies a product entity's numbered price fields into its price objects, and stores one price row
 * per product and price index. CopyProductPrices works only in memory. For each of ten variations
 * it picks the VAT-excluded or the VAT-included figure and writes it into the matching Price and
 * StrikethroughPrice objects, with a flag saying which one. ProductPricesRecordExists queries
 * price rows by product ID and price index. UpdateDataProductPrice uses that lookup to choose
 * between updating the found row and adding a new one. Each UpdateDataProductPrice call opens and
 * disposes its own ProductPricesCRUDService, so no service state is shared between calls.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.WinApplicationServices.Contracts;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using System.Linq;
using System.Security.Principal;

namespace Ox.WinApplicationServices.Services
{
    /// <summary>
    /// Represents Product application service 
    /// </summary>
    public partial class ProductApplicationService : WinApplicationServices
    {
        #region COPY PRICE ATTRIBUTES FROM OBJECT PRODUCT => DATAPRODUCTPRICES

        /// <summary>
        /// Fills the ten Price and ten StrikethroughPrice objects of product from its flat numbered
        /// fields, shifted by one. Variation 1 goes to Price and StrikethroughPrice, and variation
        /// N (2 to 10) goes to Price{N-1} and StrikethroughPrice{N-1}. For each target the
        /// VAT-excluded field wins when it is non-null and not negative, and the VAT-included field
        /// is used only otherwise. When both are null or negative, the target object is left as it
        /// was. The twenty price objects are dereferenced without null checks, so product must
        /// already hold all of them.
        /// </summary>
        private static void CopyProductPrices(IWSIdentity identity, int? productId, IDataPlugProductEntity product)
        {
            // Variation(1) Price
            // Price HT
            if (product.Price1VATExcluded != null && product.Price1VATExcluded >= 0)
            {
                // Example: Price1VATExcluded = 12.5 and Price1VATIncluded = 15 gives Price.Value =
                // 12.5 with VATIncluded false. The included figure is ignored because the else
                // branch is skipped.
                product.Price.Value = product.Price1VATExcluded;
                product.Price.VATIncluded = false;
            }
            // Price TTC
            else if (product.Price1VATIncluded != null && product.Price1VATIncluded >= 0)
            {
                // Reached only when the VAT-excluded figure is null or negative. For example,
                // Price1VATExcluded = -1 and Price1VATIncluded = 15 gives Price.Value = 15 with
                // VATIncluded true. A zero price passes the >= 0 test and is kept.
                product.Price.Value = product.Price1VATIncluded;
                product.Price.VATIncluded = true;
            }

            // Strike-Price
            // Strechthourgh Price HT
            if (product.StrikethroughPrice1VATExcluded != null && product.StrikethroughPrice1VATExcluded >= 0)
            {
                // Strikethrough prices follow the same rule, decided separately from the regular
                // price. A variation can therefore have its regular price stored VAT-included and
                // its strikethrough price VAT-excluded.
                product.StrikethroughPrice.Value = product.StrikethroughPrice1VATExcluded;
                product.StrikethroughPrice.VATIncluded = false;
            }
            // Strechthourgh Price TTC
            else if (product.StrikethroughPrice1VATIncluded != null && product.StrikethroughPrice1VATIncluded >= 0)
            {
                product.StrikethroughPrice.Value = product.StrikethroughPrice1VATIncluded;
                product.StrikethroughPrice.VATIncluded = true;
            }
            // Variation(2) Price
            // Price HT
            if (product.Price2VATExcluded != null && product.Price2VATExcluded >= 0)
            {
                // From the second variation on, the target is one lower than the source number, so
                // Price2VATExcluded lands in Price1, not Price2.
                product.Price1.Value = product.Price2VATExcluded;
                product.Price1.VATIncluded = false;
            }
            // Price TTC
            else if (product.Price2VATIncluded != null && product.Price2VATIncluded >= 0)
            {
                product.Price1.Value = product.Price2VATIncluded;
                product.Price1.VATIncluded = true;
            }

            // Strike-Price
            // Strechthourgh Price HT
            if (product.StrikethroughPrice2VATExcluded != null && product.StrikethroughPrice2VATExcluded >= 0)
            {
                // Likewise StrikethroughPrice2VATExcluded fills StrikethroughPrice1, keeping the
                // regular and strikethrough objects of one variation on the same index.
                product.StrikethroughPrice1.Value = product.StrikethroughPrice2VATExcluded;
                product.StrikethroughPrice1.VATIncluded = false;
            }
            // Strechthourgh Price TTC
            else if (product.StrikethroughPrice2VATIncluded != null && product.StrikethroughPrice2VATIncluded >= 0)
            {
                product.StrikethroughPrice1.Value = product.StrikethroughPrice2VATIncluded;
                product.StrikethroughPrice1.VATIncluded = true;
            }
            // Variation(3) Price
            // Price HT
            if (product.Price3VATExcluded != null && product.Price3VATExcluded >= 0)
            {
                // Variation 3 writes Price2. If both Price3 fields are null or negative, Price2
                // keeps whatever Value and VATIncluded it had before the call.
                product.Price2.Value = product.Price3VATExcluded;
                product.Price2.VATIncluded = false;
            }
            // Price TTC
            else if (product.Price3VATIncluded != null && product.Price3VATIncluded >= 0)
            {
                product.Price2.Value = product.Price3VATIncluded;
                product.Price2.VATIncluded = true;
            }

            // Strike-Price
            // Strechthourgh Price HT
            if (product.StrikethroughPrice3VATExcluded != null && product.StrikethroughPrice3VATExcluded >= 0)
            {
                product.StrikethroughPrice2.Value = product.StrikethroughPrice3VATExcluded;
                product.StrikethroughPrice2.VATIncluded = false;
            }
            // Strechthourgh Price TTC
            else if (product.StrikethroughPrice3VATIncluded != null && product.StrikethroughPrice3VATIncluded >= 0)
            {
                product.StrikethroughPrice2.Value = product.StrikethroughPrice3VATIncluded;
                product.StrikethroughPrice2.VATIncluded = true;
            }
            // Variation(4) Price
            // Price HT
            if (product.Price4VATExcluded != null && product.Price4VATExcluded >= 0)
            {
                product.Price3.Value = product.Price4VATExcluded;
                product.Price3.VATIncluded = false;
            }
            // Price TTC
            else if (product.Price4VATIncluded != null && product.Price4VATIncluded >= 0)
            {
                product.Price3.Value = product.Price4VATIncluded;
                product.Price3.VATIncluded = true;
            }

            // Strike-Price
            // Strechthourgh Price HT
            if (product.StrikethroughPrice4VATExcluded != null && product.StrikethroughPrice4VATExcluded >= 0)
            {
                product.StrikethroughPrice3.Value = product.StrikethroughPrice4VATExcluded;
                product.StrikethroughPrice3.VATIncluded = false;
            }
            // Strechthourgh Price TTC
            else if (product.StrikethroughPrice4VATIncluded != null && product.StrikethroughPrice4VATIncluded >= 0)
            {
                product.StrikethroughPrice3.Value = product.StrikethroughPrice4VATIncluded;
                product.StrikethroughPrice3.VATIncluded = true;
            }
            // Variation(5) Price
            // Price HT
            if (product.Price5VATExcluded != null && product.Price5VATExcluded >= 0)
            {
                product.Price4.Value = product.Price5VATExcluded;
                product.Price4.VATIncluded = false;
            }
            // Price TTC
            else if (product.Price5VATIncluded != null && product.Price5VATIncluded >= 0)
            {
                product.Price4.Value = product.Price5VATIncluded;
                product.Price4.VATIncluded = true;
            }

            // Strike-Price
            // Strechthourgh Price HT
            if (product.StrikethroughPrice5VATExcluded != null && product.StrikethroughPrice5VATExcluded >= 0)
            {
                product.StrikethroughPrice4.Value = product.StrikethroughPrice5VATExcluded;
                product.StrikethroughPrice4.VATIncluded = false;
            }
            // Strechthourgh Price TTC
            else if (product.StrikethroughPrice5VATIncluded != null && product.StrikethroughPrice5VATIncluded >= 0)
            {
                product.StrikethroughPrice4.Value = product.StrikethroughPrice5VATIncluded;
                product.StrikethroughPrice4.VATIncluded = true;
            }
            // Variation(6) Price
            // Price HT
            if (product.Price6VATExcluded != null && product.Price6VATExcluded >= 0)
            {
                // Same precedence as above: a negative Price6VATExcluded is treated like a missing
                // one and falls through to Price6VATIncluded.
                product.Price5.Value = product.Price6VATExcluded;
                product.Price5.VATIncluded = false;
            }
            // Price TTC
            else if (product.Price6VATIncluded != null && product.Price6VATIncluded >= 0)
            {
                product.Price5.Value = product.Price6VATIncluded;
                product.Price5.VATIncluded = true;
            }

            // Strike-Price
            // Strechthourgh Price HT
            if (product.StrikethroughPrice6VATExcluded != null && product.StrikethroughPrice6VATExcluded >= 0)
            {
                product.StrikethroughPrice5.Value = product.StrikethroughPrice6VATExcluded;
                product.StrikethroughPrice5.VATIncluded = false;
            }
            // Strechthourgh Price TTC
            else if (product.StrikethroughPrice6VATIncluded != null && product.StrikethroughPrice6VATIncluded >= 0)
            {
                product.StrikethroughPrice5.Value = product.StrikethroughPrice6VATIncluded;
                product.StrikethroughPrice5.VATIncluded = true;
            }
            // Variation(7) Price
            // Price HT
            if (product.Price7VATExcluded != null && product.Price7VATExcluded >= 0)
            {
                product.Price6.Value = product.Price7VATExcluded;
                product.Price6.VATIncluded = false;
            }
            // Price TTC
            else if (product.Price7VATIncluded != null && product.Price7VATIncluded >= 0)
            {
                product.Price6.Value = product.Price7VATIncluded;
                product.Price6.VATIncluded = true;
            }

            // Strike-Price
            // Strechthourgh Price HT
            if (product.StrikethroughPrice7VATExcluded != null && product.StrikethroughPrice7VATExcluded >= 0)
            {
                product.StrikethroughPrice6.Value = product.StrikethroughPrice7VATExcluded;
                product.StrikethroughPrice6.VATIncluded = false;
            }
            // Strechthourgh Price TTC
            else if (product.StrikethroughPrice7VATIncluded != null && product.StrikethroughPrice7VATIncluded >= 0)
            {
                product.StrikethroughPrice6.Value = product.StrikethroughPrice7VATIncluded;
                product.StrikethroughPrice6.VATIncluded = true;
            }
            // Variation(8) Price
            // Price HT
            if (product.Price8VATExcluded != null && product.Price8VATExcluded >= 0)
            {
                product.Price7.Value = product.Price8VATExcluded;
                product.Price7.VATIncluded = false;
            }
            // Price TTC
            else if (product.Price8VATIncluded != null && product.Price8VATIncluded >= 0)
            {
                product.Price7.Value = product.Price8VATIncluded;
                product.Price7.VATIncluded = true;
            }

            // Strike-Price
            // Strechthourgh Price HT
            if (product.StrikethroughPrice8VATExcluded != null && product.StrikethroughPrice8VATExcluded >= 0)
            {
                product.StrikethroughPrice7.Value = product.StrikethroughPrice8VATExcluded;
                product.StrikethroughPrice7.VATIncluded = false;
            }
            // Strechthourgh Price TTC
            else if (product.StrikethroughPrice8VATIncluded != null && product.StrikethroughPrice8VATIncluded >= 0)
            {
                product.StrikethroughPrice7.Value = product.StrikethroughPrice8VATIncluded;
                product.StrikethroughPrice7.VATIncluded = true;
            }
            // Variation(9) Price
            // Price HT
            if (product.Price9VATExcluded != null && product.Price9VATExcluded >= 0)
            {
                product.Price8.Value = product.Price9VATExcluded;
                product.Price8.VATIncluded = false;
            }
            // Price TTC
            else if (product.Price9VATIncluded != null && product.Price9VATIncluded >= 0)
            {
                product.Price8.Value = product.Price9VATIncluded;
                product.Price8.VATIncluded = true;
            }

            // Strike-Price
            // Strechthourgh Price HT
            if (product.StrikethroughPrice9VATExcluded != null && product.StrikethroughPrice9VATExcluded >= 0)
            {
                product.StrikethroughPrice8.Value = product.StrikethroughPrice9VATExcluded;
                product.StrikethroughPrice8.VATIncluded = false;
            }
            // Strechthourgh Price TTC
            else if (product.StrikethroughPrice9VATIncluded != null && product.StrikethroughPrice9VATIncluded >= 0)
            {
                product.StrikethroughPrice8.Value = product.StrikethroughPrice9VATIncluded;
                product.StrikethroughPrice8.VATIncluded = true;
            }
            // Variation(10) Price
            // Price HT
            if (product.Price10VATExcluded != null && product.Price10VATExcluded >= 0)
            {
                // The last variation, 10, fills Price9, the highest-numbered price object touched
                // here.
                product.Price9.Value = product.Price10VATExcluded;
                product.Price9.VATIncluded = false;
            }
            // Price TTC
            else if (product.Price10VATIncluded != null && product.Price10VATIncluded >= 0)
            {
                product.Price9.Value = product.Price10VATIncluded;
                product.Price9.VATIncluded = true;
            }

            // Strike-Price
            // Strechthourgh Price HT
            if (product.StrikethroughPrice10VATExcluded != null && product.StrikethroughPrice10VATExcluded >= 0)
            {
                product.StrikethroughPrice9.Value = product.StrikethroughPrice10VATExcluded;
                product.StrikethroughPrice9.VATIncluded = false;
            }
            // Strechthourgh Price TTC
            else if (product.StrikethroughPrice10VATIncluded != null && product.StrikethroughPrice10VATIncluded >= 0)
            {
                // When StrikethroughPrice10VATExcluded is null or negative, StrikethroughPrice9
                // takes the VAT-included figure and VATIncluded is set true.
                product.StrikethroughPrice9.Value = product.StrikethroughPrice10VATIncluded;
                product.StrikethroughPrice9.VATIncluded = true;
            }


        }

        #endregion

        #region DATAPRODUCTPRICES RECORD EXISTS

        /// <summary>
        /// Looks up the price row for one product and price index. It ANDs two equality expressions
        /// on the ProductID and PriceIndex columns and runs a select through the given service. It
        /// returns the row only when exactly one row matches; no match and more than one match both
        /// return null. The expressions are disposed when the using blocks end, after the select
        /// has returned its list. The service itself is not disposed here; in
        /// UpdateDataProductPrice, that method's using block disposes it.
        /// </summary>
        public static DataProductPrices ProductPricesRecordExists(IWSIdentity identity, ProductPricesCRUDService productPricesCRUDService, int productId, int priceIndex)
        {
            // Get selection variables
            using (
                var productIdEqualExp = new ITCEqualExpression("ProductID", productId))
            using (
                var priceIndexExp = new ITCEqualExpression("PriceIndex", priceIndex))
            using (
                var exp = new ITCAndExpression(productIdEqualExp, priceIndexExp))
            {
                // Get Record
                var priceList = productPricesCRUDService.Select(identity, exp);
                // Row Exists = update datarow
                if ((priceList.Count == 1))
                    return (DataProductPrices)priceList[0];
                // Row don't exists
                return null;
            }
        }

        #endregion

        #region SYNCHORNIZE PRODUCT PRICES

        /// <summary>
        /// Writes one price row for product and priceIndex. It reuses the row found by
        /// ProductPricesRecordExists or creates a new one, copies the supplied values onto it, then
        /// returns the result of Update or Add. Unlike CopyProductPrices, the VAT-included figure
        /// takes precedence here and negative values are not filtered out. Null or empty optional
        /// arguments leave the matching fields of an existing row unchanged.
        /// </summary>
        static IDataResult<int> UpdateDataProductPrice(IWSIdentity identity, int productId, IDataPlugProductEntity product, byte priceIndex, double? unitsForSale, string discountRuleName
            , double? priceVATIncluded, double? priceVATExcluded, double? strikethroughPriceVATIncluded, double? strikethroughPriceVATExcluded)
        {
            // Instantiate product prices service
            using (var dataProductPricesService = new ProductPricesCRUDService())
            {
                // Get existing price row for this index
                var dataProductPrices = ProductPricesRecordExists(identity, dataProductPricesService, productId, priceIndex);

                // Check if Price l'index exist
                var update = true;
                // A null lookup result, whether no row or several rows matched, leads to a new row
                // with update = false, so the final step calls Add instead of Update.
                if (dataProductPrices == null)
                {
                    // The new row is obtained from the same service instance that later adds it.
                    // Every field below is then set on it, whether it is new or existing.
                    dataProductPrices = (DataProductPrices)dataProductPricesService.NewDataProductPrices(identity);
                    update = false;
                }

                // Populate DataProductPrices
                dataProductPrices.ProductID = productId;
                // The tax rate is copied only when product.TaxRate is not null. Otherwise an
                // existing row keeps its stored TaxRateValue.
                if (product.TaxRate != null) dataProductPrices.TaxRateValue = product.TaxRate.Value;
                dataProductPrices.PriceIndex = priceIndex;
                // unitsForSale is stored as PackagingUnit only when supplied, so passing null
                // keeps the row's current packaging unit.
                if (unitsForSale != null) dataProductPrices.PackagingUnit = unitsForSale;
                // A null or empty discountRuleName does not clear an existing rule name; it is
                // simply not written.
                if (!STRUtils.IsNullOrEmpty(discountRuleName)) dataProductPrices.DiscountRuleName = discountRuleName;
                // If PRICE VATINCLUDED is set, then clear the PriceVATExcluded
                if (priceVATIncluded != null)
                {
                    // Storing one VAT form clears the other. For example, priceVATIncluded = 20
                    // with priceVATExcluded = 16.67 stores 20 and sets PriceVATExcluded to null.
                    dataProductPrices.PriceVATIncluded = priceVATIncluded;
                    dataProductPrices.PriceVATExcluded = null;

                }
                // Else If PRICE VATEXCLUDED is set, then clear the PriceVATIncluded
                else if (priceVATExcluded != null)
                {
                    // Used only when priceVATIncluded is null. If both arguments are null, neither
                    // price field is touched and an existing row keeps its prices.
                    dataProductPrices.PriceVATExcluded = priceVATExcluded;
                    dataProductPrices.PriceVATIncluded = null;
                }

                // If STRIKETHROUGHPRICE VATINCLUDED is set, then clear the StrikethroughPriceVATExcluded
                if (strikethroughPriceVATIncluded != null)
                {
                    // The strikethrough pair is decided separately from the regular price, in the
                    // same VAT-included-first order.
                    dataProductPrices.StrikethroughPriceVATIncluded = strikethroughPriceVATIncluded;
                    dataProductPrices.StrikethroughPriceVATExcluded = null;

                }      
                // Else If STRIKETHROUGHPRICE VATEXCLUDED is set, then clear the StrikethroughPriceVATIncluded
                else if (strikethroughPriceVATExcluded != null)
                {
                    // After this step the row goes to Update when it was found and to Add when it
                    // was newly created. The service is disposed only after that call returns.
                    dataProductPrices.StrikethroughPriceVATExcluded = strikethroughPriceVATExcluded;
                    dataProductPrices.StrikethroughPriceVATIncluded = null;
                }      

                // Insert or Update row
                return update ? dataProductPricesService.Update(dataProductPrices) : dataProductPricesService.Add(dataProductPrices);
            }
        }

        #endregion
    }
}
