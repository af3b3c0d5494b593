/*
 * Turns price data read from the ERP into shop prices and discount rules. ERP price codes first
 * pass through GetPriceIndex, which maps them to category numbers. Those numbers are then matched
 * against the category table, the product's quantity bands or the size/colour price rows. Prices
 * come from ComputePrice and, where the ERP price includes VAT, are converted with the product's
 * stored tax rate. Rules are filled on an entity, using the ten-step grid setters for quantity
 * breaks, and are written through one shared discount rule service inside a session that is ended
 * on success or aborted on error. GetPrice uses the size/colour lookups to fill a variant's value
 * and VAT mode.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ox.SageMuranoConnector.Helper
{
    /// <summary>
    /// The class is static, so the only state it keeps between calls is the service instances held
    /// in the static fields below.
    /// </summary>
    internal static class PriceHelper
    {
        /// <summary>
        /// These service instances are created once, when the class is first used, and are then
        /// shared by every caller. The product CRUD instance serves the product selects in the
        /// customer family and customer product methods.
        /// </summary>
        private static ProductCRUDService _ServiceProductCRUDService = new ProductCRUDService();
        /// <summary>
        /// Only ComputePriceExcludedVAT uses this service, to read the tax rate from a product's
        /// price rows.
        /// </summary>
        private static ProductPricesCRUDService _ServiceProductPricesCRUDService = new ProductPricesCRUDService();
        /// <summary>
        /// Every rule write and every session call in this class goes through this one instance.
        /// Each write method ends or aborts its session on it before it returns.
        /// </summary>
        private static DiscountRuleApplicationService _DiscountRuleApplicationService = new DiscountRuleApplicationService();
        /// <summary>
        /// None of the methods here call this service; it is reached only through the
        /// ProductApplicationService property.
        /// </summary>
        private static ProductApplicationService _ProductApplicationService = new ProductApplicationService();        
        /// <summary>
        /// One shared instance for all callers, like the other static services here.
        /// </summary>
        public static ProductApplicationService ProductApplicationService
        {
            get
            {
                return _ProductApplicationService;
            }
        }

        #region Compute

        #region Private

        /// <summary>
        /// Converts a VAT-inclusive price using the tax rate of the first ProductPrices row for the
        /// product. With a rate of 21, 121 becomes 121 / 1.21 = 100. The price comes back unchanged
        /// when there is no row, the rate is null, or the rate is zero or negative.
        /// </summary>
        private static Double ComputePriceExcludedVAT(Int32 productID, Double priceIncludedVAT)
        {
            // The equality criterion is disposable and is released when the using block ends. The
            // select returns every price row for the product, but only the first row's tax rate is
            // read.
            using (IITCCritere inCritere = new ITCEqualExpression("ProductID", productID))
            {
                IList<IDataProductPrices> lstProductPrices = _ServiceProductPricesCRUDService.Select(InnerServicesHelper.Identity, inCritere);
                // The list is indexed at position 0 only inside this check, so a product with no
                // price rows never reaches the division.
                if (CollectionUtils.IsElementListe<IDataProductPrices>(lstProductPrices))
                {
                    if (lstProductPrices[0].TaxRateValue.HasValue)
                    {
                        if (lstProductPrices[0].TaxRateValue > 0 && lstProductPrices[0].TaxRateValue.HasValue)
                        {
                            // The stored rate is a percentage, so it is divided by 100 and added
                            // to 1 to give the divisor. With a rate of 10, a price of 55 becomes
                            // 55 / 1.1 = 50.
                            return priceIncludedVAT = priceIncludedVAT / (1 + (lstProductPrices[0].TaxRateValue.Value / 100));
                        }
                    }
                }
            }
            return priceIncludedVAT;
        }

        /// <summary>
        /// The index is zero-based: 0 fills step 1 and 9 fills step 10. Any other index is ignored,
        /// so an eleventh band is lost without an error.
        /// </summary>
        public static void SetDiscountRuleGridValues(Int32 index, IDiscountRuleEntity discountRuleEntity, Double step, Double result)
        {
            // Callers pass a running counter that starts at 0 and is incremented once for each
            // band they fill. The grid is therefore packed from step 1 without gaps, even when an
            // earlier band was skipped.
            switch (index)
            {
                case 0:
                    discountRuleEntity.GridLowerStep1Value = step;
                    discountRuleEntity.GridLowerStep1Result = result;
                    break;
                case 1:
                    discountRuleEntity.GridLowerStep2Value = step;
                    discountRuleEntity.GridLowerStep2Result = result;
                    break;
                case 2:
                    discountRuleEntity.GridLowerStep3Value = step;
                    discountRuleEntity.GridLowerStep3Result = result;
                    break;
                case 3:
                    discountRuleEntity.GridLowerStep4Value = step;
                    discountRuleEntity.GridLowerStep4Result = result;
                    break;
                case 4:
                    discountRuleEntity.GridLowerStep5Value = step;
                    discountRuleEntity.GridLowerStep5Result = result;
                    break;
                case 5:
                    discountRuleEntity.GridLowerStep6Value = step;
                    discountRuleEntity.GridLowerStep6Result = result;
                    break;
                case 6:
                    discountRuleEntity.GridLowerStep7Value = step;
                    discountRuleEntity.GridLowerStep7Result = result;
                    break;
                case 7:
                    discountRuleEntity.GridLowerStep8Value = step;
                    discountRuleEntity.GridLowerStep8Result = result;
                    break;
                case 8:
                    discountRuleEntity.GridLowerStep9Value = step;
                    discountRuleEntity.GridLowerStep9Result = result;
                    break;
                case 9:
                    discountRuleEntity.GridLowerStep10Value = step;
                    discountRuleEntity.GridLowerStep10Result = result;
                    break;
                // Negative indices and indices from 10 upward leave the entity exactly as it was.
                default:
                    break;
            }
        }
        /// <summary>
        /// Resets the grid type to None and clears all ten step pairs, so that steps from an
        /// earlier use of the entity do not remain.
        /// </summary>
        public static void InitDiscountRuleGridValues(IDiscountRuleEntity discountRuleEntity)
        {
            // The grid type goes back to None here, so a caller must set the real type after this
            // call, as the family method does with Percentage.
            discountRuleEntity.GridDiscountType = GridDiscountType.None;
            // Each step is cleared as a value/result pair, so no step keeps a value without its
            // result or a result without its value.
            discountRuleEntity.GridLowerStep1Value = null; discountRuleEntity.GridLowerStep1Result = null;
            discountRuleEntity.GridLowerStep2Value = null; discountRuleEntity.GridLowerStep2Result = null;
            discountRuleEntity.GridLowerStep3Value = null; discountRuleEntity.GridLowerStep3Result = null;
            discountRuleEntity.GridLowerStep4Value = null; discountRuleEntity.GridLowerStep4Result = null;
            discountRuleEntity.GridLowerStep5Value = null; discountRuleEntity.GridLowerStep5Result = null;
            discountRuleEntity.GridLowerStep6Value = null; discountRuleEntity.GridLowerStep6Result = null;
            discountRuleEntity.GridLowerStep7Value = null; discountRuleEntity.GridLowerStep7Result = null;
            discountRuleEntity.GridLowerStep8Value = null; discountRuleEntity.GridLowerStep8Result = null;
            discountRuleEntity.GridLowerStep9Value = null; discountRuleEntity.GridLowerStep9Result = null;
            discountRuleEntity.GridLowerStep10Value = null; discountRuleEntity.GridLowerStep10Result = null;
        }
        /// <summary>
        /// Maps the ERP's negative price codes to a price-category number: -1 gives 0, -2 or -5
        /// gives 1, -3 or -6 gives 2, -4 or -7 gives 3. Any other value is returned unchanged, so a
        /// code that is already a category number passes straight through.
        /// </summary>
        public static Int32 GetPriceIndex(Int32 priceIndex)
        {
            // Codes -2 to -4 and codes -5 to -7 map to the same categories 1 to 3. GetPrice treats
            // the first group as prices with VAT and the second as prices without VAT, so the two
            // groups differ only in VAT mode, not in category.
            switch (priceIndex)
            {
                // Standard Price
                case -1:
                    priceIndex = 0;
                    break;

                // SalePriceVATExcluded
                case -5:
                case -2:
                    priceIndex = 1;
                    break;

                // SalePriceVATExcluded2
                case -6:
                case -3:
                    priceIndex = 2;
                    break;

                // SalePriceVATExcluded3
                case -7:
                case -4:
                    priceIndex = 3;
                    break;
            }

            // The result is used both as the Tarifa filter value and as the number in the fallback
            // rule name. An unmapped negative code such as -8 therefore reaches both places
            // unchanged.
            return priceIndex;
        }
        /// <summary>
        /// The priceType values are 1 = percentage of the standard price, 2 = amount added to it,
        /// anything else = value taken as the price. With a standard price of 100: type 1 with
        /// value 10 gives 110, type 2 with value 5 gives 105, type 0 with value 80 gives 80.
        /// </summary>
        public static Double ComputePrice(Double value, Int32 priceType, Double standardPrice)
        {
            // When the type is neither 1 nor 2, standardPrice plays no part in the result.
            Double price = value; // Montant

            switch (priceType)
            {
                case 1:
                    // A negative value lowers the price in this branch. With a standard price of
                    // 100, a value of -10 gives 100 + (100 * -0.1) = 90.
                    price = standardPrice + (standardPrice * (value / 100)); // Pourcentage
                    break;
                case 2:
                    // A negative value gives a reduction here as well. With a standard price of
                    // 100, a value of -5 gives 95.
                    price = standardPrice + value; // Supplément
                    break;
            }

            return price;
        }

        #endregion

        #region Per price

        /// <summary>
        /// Writes one fixed-price rule that links a product to one of its ten stored prices, named
        /// after the matching ERP price category.
        /// </summary>
        public static IDataResult<Int32> SetDiscountRulePerPriceSizeColor(DataPlugProductEntity product, Int32? priceIndex, Int32 pricePosition, Boolean showStrikethroughPrices)
        {
            // Both a price index and the shared category table must be present. The table comes
            // from InnerServicesHelper and is not loaded by this method.
            if (priceIndex.HasValue && InnerServicesHelper.PriceCategories != null)
            {
                // The raw ERP code is mapped first, so the codes -5 and -2 both select the
                // category row with Tarifa = 1.
                priceIndex = GetPriceIndex(priceIndex.Value);
                // DataTable.Select filters the rows with an expression. The mapped index is
                // formatted into that expression as a number, and only the first matching row is
                // used.
                DataRow[] drCategories = InnerServicesHelper.PriceCategories.Select(STRUtils.Format("Tarifa = {0}", priceIndex));
                if (drCategories.Length > 0)
                {
                    // The link entity is disposed when the block ends on any path. On the success
                    // path that is after UpdateCustumerPriceRules has returned its result.
                    using (DataPlugDiscountRuleLinkToProductPriceEntity discountRuleLinkToProductPriceEntity = new DataPlugDiscountRuleLinkToProductPriceEntity())
                    {
                        // DescripcionTarifa supplies the category name that goes into the rule
                        // name below.
                        String categoryDesignation = DBUtils.Cast<String>(drCategories[0]["DescripcionTarifa"]);
                        if (!STRUtils.IsNullOrEmpty(categoryDesignation))
                        {
                            // The position is stored as a Byte, so it must stay within 0 to 255.
                            // Only positions 1 to 10 set a discount value below.
                            discountRuleLinkToProductPriceEntity.PriceIndex = (Byte)pricePosition;
                            // " - " adds three characters, so a name built this way is at most 49
                            // characters long. Longer combinations fall back to the SKU plus the
                            // formatted category number, which is the mapped index, not the raw
                            // code.
                            if ((product.ItemSKU.Length + categoryDesignation.Length) < 47)
                            {
                                // A 20-character SKU with a 26-character designation sums to 46
                                // and uses the designation. With a 27-character designation the
                                // sum is 47, and the name switches to the numbered form.
                                discountRuleLinkToProductPriceEntity.DiscountRuleEntity.Name = product.ItemSKU + " - " + categoryDesignation;
                            }
                            else
                            {
                                // SR.PriceIndex is a format resource that receives the mapped
                                // index as its single argument.
                                discountRuleLinkToProductPriceEntity.DiscountRuleEntity.Name = product.ItemSKU + " - " + STRUtils.Format(Ox.SageMuranoConnector.Resources.SR.PriceIndex, priceIndex);
                            }
                            discountRuleLinkToProductPriceEntity.DiscountRuleEntity.Active = true;
                            // OxId ties the rule to the shop product by its ID, not by its SKU.
                            discountRuleLinkToProductPriceEntity.OxId = product.Id;
                            // The strike price flag is copied from the caller's argument without
                            // change.
                            discountRuleLinkToProductPriceEntity.DiscountRuleEntity.ShowStrikePrice = showStrikethroughPrices;
                            discountRuleLinkToProductPriceEntity.DiscountRuleEntity.StopProcessingDiscount = true;

                            // A fixed-price rule with StopProcessingDiscount set, so later rules
                            // are not applied on top of this price.
                            discountRuleLinkToProductPriceEntity.DiscountRuleEntity.DiscountType = ProductDiscountType.NewPrice;
                            // The price without VAT is preferred. If it is null, the price with
                            // VAT is used, and .Value throws when that is null too. A position
                            // outside 1 to 10 leaves DiscountValue at its default.
                            switch (pricePosition)
                            {
                                case 1:
                                    discountRuleLinkToProductPriceEntity.DiscountRuleEntity.DiscountValue = product.Price1VATExcluded.HasValue ? product.Price1VATExcluded.Value : product.Price1VATIncluded.Value;
                                    break;
                                case 2:
                                    discountRuleLinkToProductPriceEntity.DiscountRuleEntity.DiscountValue = product.Price2VATExcluded.HasValue ? product.Price2VATExcluded.Value : product.Price2VATIncluded.Value;
                                    break;
                                case 3:
                                    discountRuleLinkToProductPriceEntity.DiscountRuleEntity.DiscountValue = product.Price3VATExcluded.HasValue ? product.Price3VATExcluded.Value : product.Price3VATIncluded.Value;
                                    break;
                                case 4:
                                    discountRuleLinkToProductPriceEntity.DiscountRuleEntity.DiscountValue = product.Price4VATExcluded.HasValue ? product.Price4VATExcluded.Value : product.Price4VATIncluded.Value;
                                    break;
                                case 5:
                                    discountRuleLinkToProductPriceEntity.DiscountRuleEntity.DiscountValue = product.Price5VATExcluded.HasValue ? product.Price5VATExcluded.Value : product.Price5VATIncluded.Value;
                                    break;
                                case 6:
                                    discountRuleLinkToProductPriceEntity.DiscountRuleEntity.DiscountValue = product.Price6VATExcluded.HasValue ? product.Price6VATExcluded.Value : product.Price6VATIncluded.Value;
                                    break;
                                case 7:
                                    discountRuleLinkToProductPriceEntity.DiscountRuleEntity.DiscountValue = product.Price7VATExcluded.HasValue ? product.Price7VATExcluded.Value : product.Price7VATIncluded.Value;
                                    break;
                                case 8:
                                    discountRuleLinkToProductPriceEntity.DiscountRuleEntity.DiscountValue = product.Price8VATExcluded.HasValue ? product.Price8VATExcluded.Value : product.Price8VATIncluded.Value;
                                    break;
                                case 9:
                                    discountRuleLinkToProductPriceEntity.DiscountRuleEntity.DiscountValue = product.Price9VATExcluded.HasValue ? product.Price9VATExcluded.Value : product.Price9VATIncluded.Value;
                                    break;
                                case 10:
                                    discountRuleLinkToProductPriceEntity.DiscountRuleEntity.DiscountValue = product.Price10VATExcluded.HasValue ? product.Price10VATExcluded.Value : product.Price10VATIncluded.Value;
                                    break;
                                default:
                                    break;
                            }
                            // The rule write runs inside a session: an error aborts it, success
                            // ends it. Customer price rules are refreshed only after a successful
                            // write, outside the session, and their result replaces the write's
                            // result.
                            _DiscountRuleApplicationService.SessionStart(InnerServicesHelper.Identity);
                            // The whole link entity goes to the service in one call, carrying the
                            // name, the price position, the rule type and the value set above.
                            IDataResult<Int32> dataResult = _DiscountRuleApplicationService.UpdateDiscountRuleProduct(InnerServicesHelper.Identity, discountRuleLinkToProductPriceEntity);
                            if (dataResult.IsError)
                            {
                                _DiscountRuleApplicationService.SessionAbort(InnerServicesHelper.Identity);
                            }
                            else
                            {
                                _DiscountRuleApplicationService.SessionEnd(InnerServicesHelper.Identity);                                                                
                                // The same price position is passed again, so the customer price
                                // rules are refreshed for the slot the rule was just linked to.
                                return _DiscountRuleApplicationService.UpdateCustumerPriceRules(InnerServicesHelper.Identity, product.Id, pricePosition);
                            }
                            // Only the error path reaches this line, after the session has been
                            // aborted; the caller receives the service's error result.
                            return dataResult;
                        }
                    }
                }
            }
            // Returns Ok(0) without writing when there is no price index, no category table, no
            // matching category, or a blank category designation.
            return ResultServiceHelper.NewDataResultOk<Int32>(0);
        }
        /// <summary>
        /// Builds a quantity-break rule from the ERP's price bands for one price category. Rules
        /// are looked up by the parent SKU when there is one, while the rule name uses the
        /// product's own SKU.
        /// </summary>
        public static IDataResult<Int32> GetDiscountRulePerPrice(DataPlugProductEntity product, Int32? priceIndex, Int32 pricePosition, Boolean showStrikethroughPrices)
        {
            // The guards and the category lookup are the same as in the fixed-price method. The
            // ERP bands are read only after a category with a non-blank designation has been
            // found.
            if (priceIndex.HasValue && InnerServicesHelper.PriceCategories != null)
            {
                priceIndex = GetPriceIndex(priceIndex.Value);
                DataRow[] drCategories = InnerServicesHelper.PriceCategories.Select(STRUtils.Format("Tarifa = {0}", priceIndex));
                if (drCategories.Length > 0)
                {
                    using (DataPlugDiscountRuleLinkToProductPriceEntity discountRuleLinkToProductPriceEntity = new DataPlugDiscountRuleLinkToProductPriceEntity())
                    {
                        String categoryDesignation = DBUtils.Cast<String>(drCategories[0]["DescripcionTarifa"]);
                        if (!STRUtils.IsNullOrEmpty(categoryDesignation))
                        {                            
                            // Only the first returned row is read. The indicator and standard
                            // price from that row apply to every band.
                            DataTable dtProductDiscountRules = InnerServicesHelper.GetProductDiscountRules(!STRUtils.IsNullOrEmpty(product.ParentItemSKU) ? product.ParentItemSKU : product.ItemSKU, priceIndex.Value);
                            if (dtProductDiscountRules != null && dtProductDiscountRules.Rows.Count > 0)
                            {
                                // The position is cast to Byte exactly as in the fixed-price
                                // method, so the same range from 0 to 255 applies.
                                discountRuleLinkToProductPriceEntity.PriceIndex = (Byte)pricePosition;
                                // The naming follows the same 47-character test and the same
                                // numbered fallback as the fixed-price method.
                                if ((product.ItemSKU.Length + categoryDesignation.Length) < 47)
                                {
                                    discountRuleLinkToProductPriceEntity.DiscountRuleEntity.Name = product.ItemSKU + " - " + categoryDesignation;
                                }
                                else
                                {
                                    discountRuleLinkToProductPriceEntity.DiscountRuleEntity.Name = product.ItemSKU + " - " + STRUtils.Format(Ox.SageMuranoConnector.Resources.SR.PriceIndex, priceIndex);
                                }
                                discountRuleLinkToProductPriceEntity.DiscountRuleEntity.Active = true;
                                discountRuleLinkToProductPriceEntity.OxId = product.Id;
                                discountRuleLinkToProductPriceEntity.DiscountRuleEntity.ShowStrikePrice = showStrikethroughPrices;

                                // Grid rules do not stop processing, so other discount rules can
                                // still apply after them.
                                discountRuleLinkToProductPriceEntity.DiscountRuleEntity.StopProcessingDiscount = false;
                                // In a NewPrice grid each step result is a price. In the customer
                                // family rules below, each step result is a percentage instead.
                                discountRuleLinkToProductPriceEntity.DiscountRuleEntity.GridDiscountType = GridDiscountType.NewPrice;

                                // insertCode is the slot for the next filled band. After all ten
                                // bands it also equals the number of steps filled.
                                int insertCode = 0;
                                // Each grid step starts one unit above the previous band's upper
                                // limit. With HastaUnidades1 = 9 and HastaUnidades2 = 19, the
                                // steps start at 1 and 10. A band with HastaUnidades = 0 is
                                // skipped and uses no slot, so the next band continues from the
                                // last non-zero limit.
                                Double previousStep1 = 1;
                                // IndicadorTarifa selects the ComputePrice mode for every band.
                                // With indicator 1, a PrecioVenta of 50 and a Precio1 of -10, the
                                // price for band 1 is 50 + (50 * -0.1) = 45.
                                Int32 indicatorPrice = DBUtils.Cast<Int32>(dtProductDiscountRules.Rows[0]["IndicadorTarifa"]);
                                // PrecioVenta is the base price that ComputePrice receives for
                                // every band of this product.
                                Double standardPrice = DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["PrecioVenta"]);
                                // A zero upper limit marks the band as unused. The column is read
                                // again inside the block to compute where the next step starts.
                                if (DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades1"]) != 0) // HastaUnidades 1
                                {
                                    // Precio1 is passed as the value argument, so whether it means
                                    // a percentage, an addition or a direct price depends on the
                                    // indicator read above.
                                    Double price = ComputePrice(DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["Precio1"]), indicatorPrice, standardPrice); // Precio 1                                
                                    // Each band price is converted separately when the product's
                                    // ERP prices include VAT, so the grid always holds prices
                                    // without VAT.
                                    if (product.SageMuranoPriceVATIncluded)
                                    {
                                        // Each filled band calls the VAT conversion, so the
                                        // product's price rows are selected again for every band.
                                        price = ComputePriceExcludedVAT(product.Id, price);
                                    }
                                    // The step value is the quantity where the band starts, and
                                    // the result is the band's price. With limits of 9 and 19 and
                                    // prices of 10 and 9, the steps are (1, 10) and (10, 9).
                                    SetDiscountRuleGridValues(insertCode++, discountRuleLinkToProductPriceEntity.DiscountRuleEntity, previousStep1, price);
                                    // This sets the start of the next filled band to one unit
                                    // above this band's limit.
                                    previousStep1 = DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades1"]) + 1;                                    
                                }
                                // Bands 2 to 10 repeat this pattern with their own HastaUnidades
                                // and Precio columns. Because insertCode counts only filled bands,
                                // an empty band 1 makes band 2 fill step 1.
                                if (DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades2"]) != 0) // HastaUnidades 2
                                {
                                    Double price = ComputePrice(DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["Precio2"]), indicatorPrice, standardPrice); // Precio 2                                
                                    if (product.SageMuranoPriceVATIncluded)
                                    {
                                        price = ComputePriceExcludedVAT(product.Id, price);
                                    }
                                    SetDiscountRuleGridValues(insertCode++, discountRuleLinkToProductPriceEntity.DiscountRuleEntity, previousStep1, price);
                                    previousStep1 = DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades2"]) + 1;
                                }
                                if (DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades3"]) != 0) // HastaUnidades 3
                                {
                                    Double price = ComputePrice(DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["Precio3"]), indicatorPrice, standardPrice); // Precio 3                                
                                    if (product.SageMuranoPriceVATIncluded)
                                    {
                                        price = ComputePriceExcludedVAT(product.Id, price);
                                    }
                                    SetDiscountRuleGridValues(insertCode++, discountRuleLinkToProductPriceEntity.DiscountRuleEntity, previousStep1, price);
                                    previousStep1 = DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades3"]) + 1;
                                }
                                if (DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades4"]) != 0) // HastaUnidades 4
                                {
                                    Double price = ComputePrice(DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["Precio4"]), indicatorPrice, standardPrice); // Precio 4                                
                                    if (product.SageMuranoPriceVATIncluded)
                                    {
                                        price = ComputePriceExcludedVAT(product.Id, price);
                                    }
                                    SetDiscountRuleGridValues(insertCode++, discountRuleLinkToProductPriceEntity.DiscountRuleEntity, previousStep1, price);
                                    previousStep1 = DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades4"]) + 1;
                                }
                                if (DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades5"]) != 0) // HastaUnidades 5
                                {
                                    Double price = ComputePrice(DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["Precio5"]), indicatorPrice, standardPrice); // Precio 5                                
                                    if (product.SageMuranoPriceVATIncluded)
                                    {
                                        price = ComputePriceExcludedVAT(product.Id, price);
                                    }
                                    SetDiscountRuleGridValues(insertCode++, discountRuleLinkToProductPriceEntity.DiscountRuleEntity, previousStep1, price);
                                    previousStep1 = DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades5"]) + 1;
                                }
                                if (DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades6"]) != 0) // HastaUnidades 6
                                {
                                    Double price = ComputePrice(DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["Precio6"]), indicatorPrice, standardPrice); // Precio 6                                
                                    if (product.SageMuranoPriceVATIncluded)
                                    {
                                        price = ComputePriceExcludedVAT(product.Id, price);
                                    }
                                    SetDiscountRuleGridValues(insertCode++, discountRuleLinkToProductPriceEntity.DiscountRuleEntity, previousStep1, price);
                                    previousStep1 = DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades6"]) + 1;
                                }
                                if (DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades7"]) != 0) // HastaUnidades 7
                                {
                                    Double price = ComputePrice(DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["Precio7"]), indicatorPrice, standardPrice); // Precio 7                                
                                    if (product.SageMuranoPriceVATIncluded)
                                    {
                                        price = ComputePriceExcludedVAT(product.Id, price);
                                    }
                                    SetDiscountRuleGridValues(insertCode++, discountRuleLinkToProductPriceEntity.DiscountRuleEntity, previousStep1, price);
                                    previousStep1 = DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades7"]) + 1;
                                }
                                if (DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades8"]) != 0) // HastaUnidades 8
                                {
                                    Double price = ComputePrice(DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["Precio8"]), indicatorPrice, standardPrice); // Precio 8                                
                                    if (product.SageMuranoPriceVATIncluded)
                                    {
                                        price = ComputePriceExcludedVAT(product.Id, price);
                                    }
                                    SetDiscountRuleGridValues(insertCode++, discountRuleLinkToProductPriceEntity.DiscountRuleEntity, previousStep1, price);
                                    previousStep1 = DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades8"]) + 1;
                                }
                                if (DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades9"]) != 0) // HastaUnidades 9
                                {
                                    Double price = ComputePrice(DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["Precio9"]), indicatorPrice, standardPrice); // Precio 9                                
                                    if (product.SageMuranoPriceVATIncluded)
                                    {
                                        price = ComputePriceExcludedVAT(product.Id, price);
                                    }
                                    SetDiscountRuleGridValues(insertCode++, discountRuleLinkToProductPriceEntity.DiscountRuleEntity, previousStep1, price);
                                    previousStep1 = DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades9"]) + 1;
                                }
                                // Band 10 takes the last free slot only when all nine earlier
                                // bands were filled. Otherwise it lands on an earlier step.
                                if (DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades10"]) != 0) // HastaUnidades 10
                                {
                                    Double price = ComputePrice(DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["Precio10"]), indicatorPrice, standardPrice); // Precio 10                                
                                    if (product.SageMuranoPriceVATIncluded)
                                    {
                                        price = ComputePriceExcludedVAT(product.Id, price);
                                    }
                                    SetDiscountRuleGridValues(insertCode++, discountRuleLinkToProductPriceEntity.DiscountRuleEntity, previousStep1, price);
                                    // No code reads previousStep1 after this line, so the upper
                                    // limit of the last filled band is not stored anywhere in the
                                    // grid.
                                    previousStep1 = DBUtils.Cast<Double>(dtProductDiscountRules.Rows[0]["HastaUnidades10"]) + 1;
                                }
                                // When every HastaUnidades is zero, nothing is written and the
                                // method returns Ok(0).
                                if (insertCode > 0)
                                {
                                    // This uses the same session pattern as the fixed-price write,
                                    // but no customer price-rule refresh follows it.
                                    _DiscountRuleApplicationService.SessionStart(InnerServicesHelper.Identity);
                                    IDataResult<Int32> dataResult = _DiscountRuleApplicationService.UpdateDiscountRuleProduct(InnerServicesHelper.Identity, discountRuleLinkToProductPriceEntity);
                                    if (dataResult.IsError)
                                    {
                                        _DiscountRuleApplicationService.SessionAbort(InnerServicesHelper.Identity);
                                    }
                                    else
                                    {
                                        _DiscountRuleApplicationService.SessionEnd(InnerServicesHelper.Identity);
                                    }
                                    // The service result is returned as is, whether it is an error
                                    // or a success. The link entity is disposed as the using block
                                    // ends.
                                    return dataResult;
                                }
                            }
                            // Reached only when nothing was written; the write path returns before
                            // this line.
                            ClassUtils.FreeAndNull<DataTable>(ref dtProductDiscountRules);
                        }
                    }
                }
            }
            return ResultServiceHelper.NewDataResultOk<Int32>(0);
        }

        #endregion

        #endregion

        #region GetPrice        

        /// <summary>
        /// Finds the price row for one size and colour of a parent item in one price category, or
        /// returns null when no row matches. The option type code turns ERP size codes into option
        /// value IDs, so sizes are compared by ID and not by text.
        /// </summary>
        public static DataRow GetPriceByItemSizeColorDataRow(String parentItemSKU, String optionType1Code, String size, String color, Int32 categoryPrice)
        {
            // A lookup runs only when at least one of size and colour is non-blank; otherwise the
            // result is null.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(color) || !STRUtils.IsNullOrEmptyOrWhiteSpace(size))
            {
                // The category is passed on unchanged. GetItemSizeColorPrice hands in an already
                // mapped index, while the customer-product method passes user.PriceCategory as it
                // is.
                DataTable dtPrices = PriceHelper.GetPriceBySizeColorFromCategory(parentItemSKU, categoryPrice);
                if (dtPrices != null && dtPrices.Rows.Count > 0)
                {
                    Int32 sizeId;
                    foreach (DataRow dr in dtPrices.Rows)
                    {
                        // CodigoColor_ can be blank, and a blank value makes the row apply to
                        // every colour.
                        String colorPrice = DBUtils.Cast<String>(dr["CodigoColor_"]);
                        // CodigoTalla01_ and CodigoTalla02_ are the two ends of the row's size
                        // range, and both are turned into IDs with the same option type.
                        Int32 size1Id = InnerServicesHelper.GetOptionValueID(optionType1Code, DBUtils.Cast<String>(dr["CodigoTalla01_"]));
                        Int32 size2Id = InnerServicesHelper.GetOptionValueID(optionType1Code, DBUtils.Cast<String>(dr["CodigoTalla02_"]));
                        // The requested size's ID does not depend on the row, yet it is looked up
                        // again on every pass of the loop.
                        sizeId = InnerServicesHelper.GetOptionValueID(optionType1Code, size);
                        // A blank colour on a price row matches every colour. The size must fall
                        // within the row's size range, both ends included, compared by option
                        // value ID. The first matching row wins, so row order decides overlaps.
                        if (STRUtils.IsNullOrEmpty(colorPrice) || colorPrice == color)
                        {
                            // With a row whose size IDs run from 3 to 7, a size with ID 5 matches
                            // and a size with ID 8 does not. If the low-end ID is above the
                            // high-end ID, no size can match that row.
                            if ((sizeId >= size1Id && sizeId <= size2Id))
                            {
                                return dr;
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns null when no size/colour row matches; the caller then falls back to the variant
        /// row's own price column.
        /// </summary>
        private static Double? GetItemSizeColorPrice(DataRow dtRow, SageMuranoProductEntity product, Int32 categoryPrice)
        {            
            // SageMuranoProductSizeGroup serves as the option type code for the ID lookups.
            // OPTIONVALUE1CODE goes in as the size and OPTIONVALUE2CODE as the colour.
            DataRow dr = GetPriceByItemSizeColorDataRow(product.ParentItemSKU, DBUtils.Cast<String>(product.SageMuranoProductSizeGroup), DBUtils.Cast<String>(dtRow["OPTIONVALUE1CODE"]), DBUtils.Cast<String>(dtRow["OPTIONVALUE2CODE"]), categoryPrice);
            if(dr != null)
            {              
                Double standardPrice = DBUtils.Cast<Double>(dr["PrecioVenta"]);
                // The indicator is read from the matched size/colour row, not from the variant
                // row, so it decides how the two prices combine.
                Int32 indicatorPrice = DBUtils.Cast<Int32>(dr["IndicadorTarifa"]);
                Double priceDifference = DBUtils.Cast<Double>(dtRow["PrecioVenta"]);

                // The size/colour row's PrecioVenta is passed as the value and the variant row's
                // PrecioVenta as the base. With indicator 2, a size/colour value of 5 and a base
                // of 40, the result is 45.
                return ComputePrice(standardPrice, indicatorPrice, priceDifference);
            }
            return null;
        }

        /// <summary>
        /// Fills the value and VAT mode for one variant row. A null row leaves the entity
        /// untouched.
        /// </summary>
        public static void GetPrice(DataRow dtRow, SageMuranoProductEntity product, IPriceVATModeEntity priceVATModeEntity, Int32 categoryPrice)
        {
            // The price entity is changed only when a row is given.
            if(dtRow != null)
            {  
                // The lookup uses the mapped category, but the switch below uses the raw code,
                // because the raw code says whether the fallback column is with or without VAT. A
                // size/colour price, when found, always wins over the row's own price column.
                priceVATModeEntity.Value = GetItemSizeColorPrice(dtRow, product, GetPriceIndex(categoryPrice));
                switch (categoryPrice)
	            {
                    // Price codes -5 to -7 select prices without VAT, and -2 to -4 select prices
                    // with VAT.
                    case -5: // "PV1",
                        // A size/colour price that was already found is kept, and only the VAT
                        // flag is then set from the code.
                        if(!priceVATModeEntity.Value.HasValue)
                        {
                            priceVATModeEntity.Value = DBUtils.Cast<Double>(dtRow["PrecioVentasinIVA1"]);                            
                        }
                        // Prices without VAT are flagged false whether the value came from the
                        // size/colour lookup or from the fallback column.
                        priceVATModeEntity.VATIncluded = false;
                        break;
                    case -6: // "PV2",
                        if (!priceVATModeEntity.Value.HasValue)
                        {
                            priceVATModeEntity.Value = DBUtils.Cast<Double>(dtRow["PrecioVentasinIVA2"]);
                        }
                        priceVATModeEntity.VATIncluded = false;
                        break;
                    case -7: // "PV3",
                        if (!priceVATModeEntity.Value.HasValue)
                        {
                            priceVATModeEntity.Value = DBUtils.Cast<Double>(dtRow["PrecioVentasinIVA3"]);
                        }
                        priceVATModeEntity.VATIncluded = false;
                        break;
                    // The codes -2 to -4 read the columns with VAT and set the flag true, so the
                    // codes -5 and -2 give the same category but a different column and VAT mode.
                    case -2: // "IV1",
                        if (!priceVATModeEntity.Value.HasValue)
                        {
                            priceVATModeEntity.Value = DBUtils.Cast<Double>(dtRow["PrecioVentaconIVA1"]);
                        }
                        // The true flag also applies to a value that came from the size/colour
                        // lookup.
                        priceVATModeEntity.VATIncluded = true;
                        break;
                    case -3: // "IV2",
                        if (!priceVATModeEntity.Value.HasValue)
                        {
                            priceVATModeEntity.Value = DBUtils.Cast<Double>(dtRow["PrecioVentaconIVA2"]);
                        }
                        priceVATModeEntity.VATIncluded = true;
                        break;
                    case -4: // "IV3",
                        if (!priceVATModeEntity.Value.HasValue)
                        {
                            priceVATModeEntity.Value = DBUtils.Cast<Double>(dtRow["PrecioVentaconIVA3"]);
                        }
                        priceVATModeEntity.VATIncluded = true;
                        break;                    
                    // For the base tariff and any other code, VAT inclusion follows the row's
                    // IvaIncluido flag: non-zero means included.
                    default: // 0 -- // Tarif de base
                        // The default branch also handles -1 and positive category numbers. A
                        // category of 2 passed directly reads PrecioVenta, not PrecioVentasinIVA2.
                        if (!priceVATModeEntity.Value.HasValue)
                        {
                            priceVATModeEntity.Value = DBUtils.Cast<Double>(dtRow["PrecioVenta"]);
                        }
                        // The flag is read as an Int16, so a row with IvaIncluido = 1 marks the
                        // value as including VAT, and only a 0 marks it as excluding VAT.
                        priceVATModeEntity.VATIncluded = DBUtils.Cast<Int16>(dtRow["IvaIncluido"]) == 0 ? false : true;
                        break;
	            }
            }
        }
        /// <summary>
        /// Returns null when no connector is configured or the item code is empty.
        /// </summary>
        public static DataTable GetPriceBySizeColorFromCategory(String itemCode, Int32 categoryPrice)
        {
            if (InnerServicesHelper.SageMuranoConnector != null && !STRUtils.IsNullOrEmpty(itemCode))
            {
                // The cast uses as, so a configured connector of another type becomes null here.
                SageMuranoConnector sageMuranoConnector = InnerServicesHelper.SageMuranoConnector as SageMuranoConnector;
                // dt starts as null and is filled by reference by ExecuteSelectCommand.
                DataTable dt = null;
                // The query takes the rows for one company, one item and one category, joined to
                // Tarifas on the category. Because it is a left join, rows with no match in
                // Tarifas are kept.
                try
                {
                    // Quotes in the item code are doubled so that it stays inside the SQL string
                    // literal. The company number and category are formatted in as numbers.
                    InnerServicesHelper.ExecuteSelectCommand(ref dt, sageMuranoConnector, STRUtils.Format(@"SELECT * FROM TarifaPrecioTalla_ 
                                                                 left outer join Tarifas ON Tarifas.Tarifa = TarifaPrecioTalla_.Tarifa 
                                                                 WHERE TarifaPrecioTalla_.CodigoEmpresa = {0} AND TarifaPrecioTalla_.CodigoArticulo = '{1}' AND TarifaPrecioTalla_.Tarifa = {2}", InnerServicesHelper.DataSageMuranoSettings.CompanyNo, itemCode.Replace("'", "''"), categoryPrice));
                    
                    return dt;
                }
                finally
                {
                    ClassUtils.FreeAndNull<DataTable>(ref dt);
                }
            }
            return null;
        }

        #endregion

        #region CustomerToCustomerFamily

        /// <summary>
        /// The rule name is the user's external ID followed by the product or family code.
        /// </summary>
        public static void SetDiscountRule(IDiscountRuleEntity discountRuleEntity, String productCode, IDataPlugUserEntity user, Boolean showStrikethroughPrices)
        {
            // Only the name, the active flag and the strike price flag are set here. The rule
            // type, the grid and StopProcessingDiscount are left to the caller.
            discountRuleEntity.Name = user.ExternalID + " - " + productCode;
            discountRuleEntity.Active = true;
            discountRuleEntity.ShowStrikePrice = showStrikethroughPrices;
        }
        /// <summary>
        /// Builds one percentage-grid rule per customer-family row that has at least one shop
        /// product in that family. The count includes only writes whose Data is non-zero.
        /// </summary>
        public static IDataResult<Int32> GetCustomerFamilyProductDiscountRule(IOxBackgroundWorker backgroundWorker, Int32 progressCount, IDataPlugUserEntity user, Boolean showStrikethroughPrices)
        {
            // insertCount grows once for each family rule whose write returns non-zero Data.
            Int32 insertCount = 0;
            using (ProductCRUDService serviceProductCRUDService = new ProductCRUDService())
            {
                // One family entity is reused for every ERP row. FamilyName and the rule fields
                // are overwritten on each pass, and the grid is reset before it is filled again.
                using (IDataPlugDiscountRuleProductFamilyCustomPriceEntity discountRuleProductFamilyCustomPriceEntity = new DataPlugDiscountRuleProductFamilyCustomPriceEntity())
                {
                    using (DataPlugDiscountRuleProductFamilyCustomPriceEntity innerDiscountRuleProductFamilyCustomPriceEntity = new DataPlugDiscountRuleProductFamilyCustomPriceEntity())
                    {
                        // Each returned row names a family in CodigoFamilia and carries up to ten
                        // HastaUnidades and %Descuento pairs for this user's ExternalID.
                        DataTable dtProductDiscountRules = InnerServicesHelper.GetCustomerFamilyProductDiscountRules(user.ExternalID);
                        if (dtProductDiscountRules != null && dtProductDiscountRules.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtProductDiscountRules.Rows)
                            {
                                // FamilyName is set before the select, so the product criterion,
                                // the progress message and the rule name all use the ERP family
                                // code.
                                discountRuleProductFamilyCustomPriceEntity.FamilyName = DBUtils.Cast<String>(dr["CodigoFamilia"]);
                                using (IITCCritere critereFamilyName = new ITCEqualExpression("FamilyName", discountRuleProductFamilyCustomPriceEntity.FamilyName))
                                {
                                    // Families with no products in the shop are skipped without
                                    // reporting progress.
                                    IList<IDataProduct> lstProducts = _ServiceProductCRUDService.Select(InnerServicesHelper.Identity, critereFamilyName);
                                    if (CollectionUtils.IsElementListe<IDataProduct>(lstProducts))
                                    {
                                        if (backgroundWorker != null)
                                        {
                                            // The same progressCount value is reported for every
                                            // family, and only the message text changes.
                                            backgroundWorker.ReportProgress(progressCount, STRUtils.Format(Ox.SageMuranoConnector.Resources.SR.ImportingCustomerProductFamilyDiscountRule, discountRuleProductFamilyCustomPriceEntity.FamilyName));
                                        }
                                        discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity.Active = true;
                                        // The rule is tied to the shop user by ID, while its name
                                        // uses the user's ERP ExternalID.
                                        discountRuleProductFamilyCustomPriceEntity.UserIdEntity.OxId = user.Id;
                                        discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity.StopProcessingDiscount = false;
                                        // The reset is needed because the entity is reused.
                                        // Without it, a family with fewer bands than the one
                                        // before it would keep that family's trailing steps.
                                        InitDiscountRuleGridValues(discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity);
                                        // The type is set after the reset, because the reset puts
                                        // it back to None.
                                        discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity.GridDiscountType = GridDiscountType.Percentage;

                                        // The family code becomes the second part of the rule
                                        // name, after the user's ExternalID.
                                        SetDiscountRule(discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity, discountRuleProductFamilyCustomPriceEntity.FamilyName, user, showStrikethroughPrices);                                                                                
                                        int insertCode = 0;
                                        // Same banding as the price grid, but each step's result
                                        // is the %Descuento value of its band rather than a price.
                                        // With HastaUnidades1 = 4 and HastaUnidades2 = 9, the
                                        // steps start at 1 and 5.
                                        Double previousStep1 = 1;
                                        if (DBUtils.Cast<Double>(dr["HastaUnidades1"]) != 0) // HastaUnidades 1
                                        {                                                                                          
                                            // With %Descuento1 = 5, step 1 receives the value 1
                                            // and the result 5.
                                            SetDiscountRuleGridValues(insertCode++, discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity, previousStep1, DBUtils.Cast<Double>(dr["%Descuento1"])); // Precio 1
                                            previousStep1 = DBUtils.Cast<Double>(dr["HastaUnidades1"]) + 1;
                                        }
                                        // Later bands follow the same packing rule. If band 1 is
                                        // zero and band 2 has a limit of 9, band 2 fills step 1
                                        // starting at quantity 1.
                                        if (DBUtils.Cast<Double>(dr["HastaUnidades2"]) != 0) // HastaUnidades 2
                                        {
                                            SetDiscountRuleGridValues(insertCode++, discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity, previousStep1, DBUtils.Cast<Double>(dr["%Descuento2"])); // Precio 2
                                            previousStep1 = DBUtils.Cast<Double>(dr["HastaUnidades2"]) + 1;
                                        }
                                        if (DBUtils.Cast<Double>(dr["HastaUnidades3"]) != 0) // HastaUnidades 3
                                        {
                                            SetDiscountRuleGridValues(insertCode++, discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity, previousStep1, DBUtils.Cast<Double>(dr["%Descuento3"])); // Precio 3
                                            previousStep1 = DBUtils.Cast<Double>(dr["HastaUnidades3"]) + 1;
                                        }
                                        if (DBUtils.Cast<Double>(dr["HastaUnidades4"]) != 0) // HastaUnidades 4
                                        {
                                            SetDiscountRuleGridValues(insertCode++, discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity, previousStep1, DBUtils.Cast<Double>(dr["%Descuento4"])); // Precio 4
                                            previousStep1 = DBUtils.Cast<Double>(dr["HastaUnidades4"]) + 1;
                                        }
                                        if (DBUtils.Cast<Double>(dr["HastaUnidades5"]) != 0) // HastaUnidades 5
                                        {
                                            SetDiscountRuleGridValues(insertCode++, discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity, previousStep1, DBUtils.Cast<Double>(dr["%Descuento5"])); // Precio 5
                                            previousStep1 = DBUtils.Cast<Double>(dr["HastaUnidades5"]) + 1;
                                        }
                                        if (DBUtils.Cast<Double>(dr["HastaUnidades6"]) != 0) // HastaUnidades 6
                                        {
                                            SetDiscountRuleGridValues(insertCode++, discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity, previousStep1, DBUtils.Cast<Double>(dr["%Descuento6"])); // Precio 6
                                            previousStep1 = DBUtils.Cast<Double>(dr["HastaUnidades6"]) + 1;
                                        }
                                        if (DBUtils.Cast<Double>(dr["HastaUnidades7"]) != 0) // HastaUnidades 7
                                        {
                                            SetDiscountRuleGridValues(insertCode++, discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity, previousStep1, DBUtils.Cast<Double>(dr["%Descuento7"])); // Precio 7
                                            previousStep1 = DBUtils.Cast<Double>(dr["HastaUnidades7"]) + 1;
                                        }
                                        if (DBUtils.Cast<Double>(dr["HastaUnidades8"]) != 0) // HastaUnidades 8
                                        {
                                            SetDiscountRuleGridValues(insertCode++, discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity, previousStep1, DBUtils.Cast<Double>(dr["%Descuento8"])); // Precio 8
                                            previousStep1 = DBUtils.Cast<Double>(dr["HastaUnidades8"]) + 1;
                                        }
                                        if (DBUtils.Cast<Double>(dr["HastaUnidades9"]) != 0) // HastaUnidades 9
                                        {
                                            SetDiscountRuleGridValues(insertCode++, discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity, previousStep1, DBUtils.Cast<Double>(dr["%Descuento9"])); // Precio 9
                                            previousStep1 = DBUtils.Cast<Double>(dr["HastaUnidades9"]) + 1;
                                        }
                                        if (DBUtils.Cast<Double>(dr["HastaUnidades10"]) != 0) // HastaUnidades 10
                                        {
                                            SetDiscountRuleGridValues(insertCode++, discountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity, previousStep1, DBUtils.Cast<Double>(dr["%Descuento10"])); // Precio 10
                                            previousStep1 = DBUtils.Cast<Double>(dr["HastaUnidades10"]) + 1;
                                        }
                                        // A family whose bands are all zero is written nowhere,
                                        // and the count stays the same.
                                        if (insertCode > 0)
                                        {
                                            _DiscountRuleApplicationService.SessionStart(InnerServicesHelper.Identity);
                                            IDataResult<Int32> dataResult = _DiscountRuleApplicationService.UpdateDiscountRuleProductFamilyCustomPrice(InnerServicesHelper.Identity, discountRuleProductFamilyCustomPriceEntity);
                                            // An error aborts only the current session and returns
                                            // at once; rules already written for earlier families
                                            // stay in place.
                                            if (dataResult.IsError)
                                            {
                                                // Rollback
                                                _DiscountRuleApplicationService.SessionAbort(InnerServicesHelper.Identity);
                                                return dataResult;
                                            }
                                            // The session is ended before the result is counted,
                                            // so a successful write stays in place even if a later
                                            // family fails.
                                            _DiscountRuleApplicationService.SessionEnd(InnerServicesHelper.Identity);
                                            // A successful write that returns 0 in Data does not
                                            // add to the count.
                                            if (dataResult.Data != 0) { insertCount++; }
                                        }
                                    }
                                }
                            }                            
                        }
                    }
                }
            }
            // The result is Ok even when the user has no ERP rows or no family has products, in
            // which case the count is 0.
            return ResultServiceHelper.NewDataResultOk<Int32>(insertCount);
        }

        #endregion

        #region Client product discount rule

        /// <summary>
        /// Builds one fixed-price customer rule per shop product that matches an ERP
        /// customer-product row by SKU or parent SKU.
        /// </summary>
        public static IDataResult<Int32> GetCustomerProductDiscountRule(IOxBackgroundWorker backgroundWorker, Int32 progressCount, DataPlugUserEntity user, Boolean showStrikethroughPrices)
        {
            Int32 insertCount = 0;
            using (ProductCRUDService serviceProductCRUDService = new ProductCRUDService())
            {
                using (ProductExtCRUDService serviceProductExtCRUDService = new ProductExtCRUDService())
                {
                    // These are the ERP rows for the user's ExternalID. Each row names an item in
                    // CodigoArticulo and carries PrecioOferta, IvaIncluido and %Descuento.
                    DataTable dtCustomerProducts = InnerServicesHelper.GetCustomerProducts(user.ExternalID);
                    if (dtCustomerProducts != null && dtCustomerProducts.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtCustomerProducts.Rows)
                        {                            
                            String externalItemId = DBUtils.Cast<String>(dr["CodigoArticulo"]);
                            // Rows with a blank item code are skipped without a lookup.
                            if (!STRUtils.IsNullOrEmpty(externalItemId))
                            {
                                // The item code is matched against both ExternalItemID and
                                // ParentItemSKU, so a parent code also selects all of that
                                // parent's variants.
                                using (IITCCritere criteriaSizeGrid = new ITCEqualExpression("ExternalItemID", externalItemId))
                                using (IITCCritere criteriaParentSizeGrid = new ITCEqualExpression("ParentItemSKU", externalItemId))
                                using (ITCOrJunction orCriterial = new ITCOrJunction())
                                {
                                    orCriterial.Add(criteriaSizeGrid);
                                    orCriterial.Add(criteriaParentSizeGrid);
                                    using (IITCCritere criteriaLang = new ITCEqualExpression("Language", InnerServicesHelper.DataSageMuranoSettings.DefaultLanguageISOCode))
                                    using (ITCAndJunction andCriteria = new ITCAndJunction())
                                    {   
                                        andCriteria.Add(orCriterial);
                                        andCriteria.Add(criteriaLang);

                                        IList<IDataProduct> lstProducts = null;
                                        // The language filter is added only when a default
                                        // language is set; otherwise every language row of the
                                        // product is considered.
                                        if (!STRUtils.IsNullOrEmpty(InnerServicesHelper.DataSageMuranoSettings.DefaultLanguageISOCode))                                        
                                        {
                                            // The select combines the SKU match with the language
                                            // match.
                                            lstProducts = _ServiceProductCRUDService.Select(InnerServicesHelper.Identity, andCriteria);
                                        }
                                        else
                                        {
                                            // Without a language filter, a product stored once per
                                            // language can appear several times, and each copy is
                                            // processed.
                                            lstProducts = _ServiceProductCRUDService.Select(InnerServicesHelper.Identity, orCriterial);
                                        }
                                        if (CollectionUtils.IsElementListe<IDataProduct>(lstProducts))
                                        {
                                            foreach (IDataProduct dataProduct in lstProducts)
                                            {
                                                // The concrete DataProduct supplies the ID, the SKUs
                                                // and the option codes that the checks below need.
                                                DataProduct product = (DataProduct)dataProduct;
                                                using (IITCCritere criteriaProduct = new ITCEqualExpression("ProductID", product.Id))
                                                {
                                                    // Extension rows are selected for each product, and
                                                    // a product without any extension row is skipped.
                                                    IList<IDataProductExt> lstProductExts = serviceProductExtCRUDService.Select(InnerServicesHelper.Identity, criteriaProduct);
                                                    if (CollectionUtils.IsElementListe<IDataProductExt>(lstProductExts))
                                                    {
                                                        // Only the first extension row supplies the option
                                                        // type used for the size lookup.
                                                        DataProductExt productExt = (DataProductExt)lstProductExts[0];
                                                        // A variant reached only through its parent SKU gets
                                                        // a customer price rule only when
                                                        // GetPriceByItemSizeColorDataRow finds no
                                                        // size/colour price for the user's price category; a
                                                        // product whose own SKU matches always gets one.
                                                        if (product.ItemSKU == externalItemId || (!STRUtils.IsNullOrEmpty(product.ParentItemSKU) && product.ParentItemSKU == externalItemId && GetPriceByItemSizeColorDataRow(
                                                            product.ParentItemSKU, productExt.OptionTypeSystemName1, product.OptionValueCode1, product.OptionValueCode2, user.PriceCategory)== null))
                                                        {
                                                            // A new entity is created for each product, so no
                                                            // grid or value fields carry over from the previous
                                                            // product.
                                                            using (IDataPlugDiscountRuleCustomPriceEntity discountRuleCustomPriceEntity = new DataPlugDiscountRuleCustomPriceEntity())
                                                            {
                                                                if (backgroundWorker != null)
                                                                {
                                                                    backgroundWorker.ReportProgress(progressCount, STRUtils.Format(Ox.SageMuranoConnector.Resources.SR.ImportingCustomerProductDiscountRule, externalItemId));
                                                                }
                                                                discountRuleCustomPriceEntity.DiscountRuleEntity.DiscountType = ProductDiscountType.NewPrice;
                                                                // PrecioOferta becomes the customer's fixed price
                                                                // for the product.
                                                                discountRuleCustomPriceEntity.DiscountRuleEntity.DiscountValue = DBUtils.Cast<Double>(dr["PrecioOferta"]);
                                                                // A non-zero IvaIncluido marks the offer price as
                                                                // including VAT, and it is converted with the
                                                                // product's tax rate.
                                                                if(DBUtils.Cast<Int32>(dr["IvaIncluido"]) != 0)
                                                                {
                                                                    // With IvaIncluido = 1, a product rate of 21 and an
                                                                    // offer of 60.5, the stored value is 60.5 / 1.21 =
                                                                    // 50.
                                                                    discountRuleCustomPriceEntity.DiscountRuleEntity.DiscountValue = ComputePriceExcludedVAT(product.Id, discountRuleCustomPriceEntity.DiscountRuleEntity.DiscountValue);
                                                                }
                                                                Double percentDiscount = DBUtils.Cast<Double>(dr["%Descuento"]);
                                                                // A non-zero percentage adds a single grid step from
                                                                // quantity 1, on top of the fixed price.
                                                                if (percentDiscount != 0)
                                                                {
                                                                    // With a %Descuento of 10, step 1 receives the value
                                                                    // 1 and the result 10.
                                                                    discountRuleCustomPriceEntity.DiscountRuleEntity.GridDiscountType = GridDiscountType.Percentage;
                                                                    discountRuleCustomPriceEntity.DiscountRuleEntity.GridLowerStep1Value = 1;
                                                                    discountRuleCustomPriceEntity.DiscountRuleEntity.GridLowerStep1Result = percentDiscount;
                                                                }                                                                
                                                                // The name uses the ERP item code, so variants
                                                                // reached through their parent all share the
                                                                // parent's code in their rule names.
                                                                SetDiscountRule(discountRuleCustomPriceEntity.DiscountRuleEntity, externalItemId, user, showStrikethroughPrices);
                                                                discountRuleCustomPriceEntity.UserIdEntity.OxId = user.Id;
                                                                // The rule is linked to the shop user through
                                                                // UserIdEntity and to the product through OxId.
                                                                discountRuleCustomPriceEntity.OxId = product.Id;
                                                                // StopProcessingDiscount is set so that no later
                                                                // rule changes the customer's fixed price.
                                                                discountRuleCustomPriceEntity.DiscountRuleEntity.StopProcessingDiscount = true;
                                                                _DiscountRuleApplicationService.SessionStart(InnerServicesHelper.Identity);
                                                                IDataResult<Int32> dataResult = _DiscountRuleApplicationService.UpdateDiscountRuleCustomPrice(InnerServicesHelper.Identity, discountRuleCustomPriceEntity);
                                                                if (dataResult.IsError)
                                                                {
                                                                    _DiscountRuleApplicationService.SessionAbort(InnerServicesHelper.Identity);
                                                                    // On error the count of rules written so far is
                                                                    // returned together with the error result.
                                                                    return ResultServiceHelper.NewDataResult<Int32>(insertCount, dataResult);
                                                                }
                                                                _DiscountRuleApplicationService.SessionEnd(InnerServicesHelper.Identity);
                                                                // Only writes that return non-zero Data are counted,
                                                                // just as in the family method.
                                                                if (dataResult.Data != 0) { insertCount++; }
                                                            }
                                                        }                                                        
                                                    }                                                    
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        ClassUtils.FreeAndNull<DataTable>(ref dtCustomerProducts);
                    }
                }
            }            
            // When no error occurs, the result is Ok with the number of customer rules that were
            // counted.
            return ResultServiceHelper.NewDataResultOk<Int32>(insertCount);
        }

        #endregion
    }
}
