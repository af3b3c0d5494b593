/*
 * Copies product data from one entity shape onto another, inside a partial service class. The
 * first method copies a common product onto a data-plug product field by field. It cleans the two
 * description texts and carries option data only for as many levels as both sides can hold. The
 * second method fills a product-id entity's identity, option and parent fields from a DataProduct.
 * Neither method returns or saves anything; each only changes the target object it is given, so
 * the caller creates that target, with its nested option objects, and stores the result.
 */
using Ox.WinApplicationServices.Contracts;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.WinCRUDServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSecurity;
using Ox.CommonApplicationServices.Helper;
using Ox.CommonApplicationServices;
using System.Linq;

namespace Ox.WinApplicationServices.Services
{
    public partial class ProductApplicationService : WinApplicationServices
    {
        /// <summary>
        /// Copy all properties of a COMMON PRODUCT to a DATAPLUG PRODUCT
        /// When 2 Products are to be Merged 
        /// </summary>
        public void CopyProductEntityToDataPlugProductEntity(CommonApplicationServices.Contracts.IProductV2Entity productEntity, IDataPlugProductEntity dataPlugProductEntity)
        {

            // Product_base

            dataPlugProductEntity.DimensionHeight = productEntity.DimensionHeight;
            // Assignments before the nomenclature block are unconditional, so whatever the source
            // holds, null included, replaces the target's value; the target ends as a copy of
            // these fields, not a merge that keeps the target's non-empty values.
            dataPlugProductEntity.DimensionLength = productEntity.DimensionLength;
            dataPlugProductEntity.DimensionWidth = productEntity.DimensionWidth;
            dataPlugProductEntity.Weight = productEntity.Weight;
            dataPlugProductEntity.ItemSKU = productEntity.ItemSKU;
            dataPlugProductEntity.SaleIfOutOfStock = productEntity.SaleIfOutOfStock;
            dataPlugProductEntity.SaleIfOutOfStockScenario = productEntity.SaleIfOutOfStockScenario;
            dataPlugProductEntity.ShowIfOutOfStock = productEntity.ShowIfOutOfStock;
            dataPlugProductEntity.ShowDaysToship = productEntity.ShowDaysToship;
            dataPlugProductEntity.ShowInStockNote = productEntity.ShowInStockNote;
            dataPlugProductEntity.ShowStockLevel = productEntity.ShowStockLevel;
            // The ten category slots are copied slot for slot, so a category in Category3 on the
            // source lands in Category3 on the target and is never moved to fill an empty earlier
            // slot.
            dataPlugProductEntity.Category1 = productEntity.Category1;
            dataPlugProductEntity.Category2 = productEntity.Category2;
            dataPlugProductEntity.Category3 = productEntity.Category3;
            dataPlugProductEntity.Category4 = productEntity.Category4;
            dataPlugProductEntity.Category5 = productEntity.Category5;
            dataPlugProductEntity.Category6 = productEntity.Category6;
            dataPlugProductEntity.Category7 = productEntity.Category7;
            dataPlugProductEntity.Category8 = productEntity.Category8;
            dataPlugProductEntity.Category9 = productEntity.Category9;
            dataPlugProductEntity.Category10 = productEntity.Category10;
            dataPlugProductEntity.FamilyName = productEntity.FamilyName;
            dataPlugProductEntity.Brand = productEntity.Brand;
            dataPlugProductEntity.BigImgFileName = productEntity.BigImgFileName;
            dataPlugProductEntity.SmallImgFileName = productEntity.SmallImgFileName;
            // Only Description and LongDescription go through MiscHelper.RemoveInvalidXmlChars;
            // the other text fields, such as Name, MetaKeywords and MetaTitle, are copied exactly
            // as the source holds them.
            dataPlugProductEntity.Description = MiscHelper.RemoveInvalidXmlChars(productEntity.Description);
            dataPlugProductEntity.LongDescription = MiscHelper.RemoveInvalidXmlChars(productEntity.LongDescription);
            dataPlugProductEntity.MetaKeywords = productEntity.MetaKeywords;
            dataPlugProductEntity.MetaTitle = productEntity.MetaTitle;
            dataPlugProductEntity.Name = productEntity.Name;
            dataPlugProductEntity.DaysToShip = productEntity.DaysToShip;
            dataPlugProductEntity.EcotaxTI = productEntity.EcotaxTI;
            dataPlugProductEntity.HandlingSurcharge1ST = productEntity.HandlingSurcharge1ST;
            dataPlugProductEntity.HandlingSurchargeOthers = productEntity.HandlingSurchargeOthers;
            dataPlugProductEntity.ShipPrice = productEntity.ShipPrice;
            dataPlugProductEntity.TaxRate = productEntity.TaxRate;
            // The base price and nine numbered prices are copied index for index; the
            // strikethrough prices, units for sale and discount rule ids further down use the same
            // unnumbered-plus-1..9 naming and are copied the same way.
            dataPlugProductEntity.Price = productEntity.Price;
            dataPlugProductEntity.Price1 = productEntity.Price1;
            dataPlugProductEntity.Price2 = productEntity.Price2;
            dataPlugProductEntity.Price3 = productEntity.Price3;
            dataPlugProductEntity.Price4 = productEntity.Price4;
            dataPlugProductEntity.Price5 = productEntity.Price5;
            dataPlugProductEntity.Price6 = productEntity.Price6;
            dataPlugProductEntity.Price7 = productEntity.Price7;
            dataPlugProductEntity.Price8 = productEntity.Price8;
            dataPlugProductEntity.Price9 = productEntity.Price9;
            dataPlugProductEntity.StrikethroughPrice = productEntity.StrikethroughPrice;
            dataPlugProductEntity.StrikethroughPrice1 = productEntity.StrikethroughPrice1;
            dataPlugProductEntity.StrikethroughPrice2 = productEntity.StrikethroughPrice2;
            dataPlugProductEntity.StrikethroughPrice3 = productEntity.StrikethroughPrice3;
            dataPlugProductEntity.StrikethroughPrice4 = productEntity.StrikethroughPrice4;
            dataPlugProductEntity.StrikethroughPrice5 = productEntity.StrikethroughPrice5;
            dataPlugProductEntity.StrikethroughPrice6 = productEntity.StrikethroughPrice6;
            dataPlugProductEntity.StrikethroughPrice7 = productEntity.StrikethroughPrice7;
            dataPlugProductEntity.StrikethroughPrice8 = productEntity.StrikethroughPrice8;
            dataPlugProductEntity.StrikethroughPrice9 = productEntity.StrikethroughPrice9;

            //Product_V2 entity
            dataPlugProductEntity.QuantityInStock = productEntity.QuantityInStock;
            dataPlugProductEntity.QuantityReorder = productEntity.QuantityReorder;
            dataPlugProductEntity.DiscountGridCode = productEntity.DiscountGridCode;


            //Product_Id

            dataPlugProductEntity.ProductLanguage = productEntity.ProductLanguage;
            // The source's OxId is stored under ValnetiaID on the target.
            dataPlugProductEntity.ValnetiaID = productEntity.OxId;


            //Nomenclature
            if (productEntity.OptionTypes1 != null && productEntity.OptionValues1 != null && dataPlugProductEntity.OptionValues1 != null)
            {
                // This block runs only when the source has OptionTypes1 and OptionValues1 and the target already has
                // OptionValues1. The target's OptionTypes1..3 are written through without their
                // own null check, so they must already exist before this method is called.
                dataPlugProductEntity.OptionTypes1.OxId = productEntity.OptionTypes1.OxId;
                dataPlugProductEntity.OptionTypes1.Name = productEntity.OptionTypes1.Name;
                dataPlugProductEntity.OptionValues1.OxId = productEntity.OptionValues1.OxId;
                dataPlugProductEntity.OptionValues1.Code = productEntity.OptionValues1.Code;
                dataPlugProductEntity.OptionValues1.Name = productEntity.OptionValues1.Name;
                // Each option level is nested in the previous one, so level 2 is copied only if
                // level 1 was, and level 3 only if level 2 was. For example, if the source has
                // levels 1 and 3 but no OptionTypes2, only level 1 is copied and level 3 is
                // skipped. If any check fails, the target keeps its own option data for that level
                // and all deeper levels.
                if (productEntity.OptionTypes2 != null && productEntity.OptionValues2 != null && dataPlugProductEntity.OptionValues2 != null)
                {
                    dataPlugProductEntity.OptionTypes2.OxId = productEntity.OptionTypes2.OxId;
                    dataPlugProductEntity.OptionTypes2.Name = productEntity.OptionTypes2.Name;
                    dataPlugProductEntity.OptionValues2.OxId = productEntity.OptionValues2.OxId;
                    dataPlugProductEntity.OptionValues2.Code = productEntity.OptionValues2.Code;
                    dataPlugProductEntity.OptionValues2.Name = productEntity.OptionValues2.Name;
                    // Level 3 applies the same three null checks as the outer levels; within each
                    // level, only the type's OxId and Name and the value's OxId, Code and Name are
                    // copied.
                    if (productEntity.OptionTypes3 != null && productEntity.OptionValues3 != null && dataPlugProductEntity.OptionValues3 != null)
                    {
                        dataPlugProductEntity.OptionTypes3.OxId = productEntity.OptionTypes3.OxId;
                        dataPlugProductEntity.OptionTypes3.Name = productEntity.OptionTypes3.Name;
                        dataPlugProductEntity.OptionValues3.OxId = productEntity.OptionValues3.OxId;
                        dataPlugProductEntity.OptionValues3.Code = productEntity.OptionValues3.Code;
                        dataPlugProductEntity.OptionValues3.Name = productEntity.OptionValues3.Name;
                    }
                }
            }

            // These fields sit outside the option block, so the default flag and the linked and
            // parent references are written even when no option level was copied.
            dataPlugProductEntity.OptionIsDefault = productEntity.OptionIsDefault;
            dataPlugProductEntity.LinkedItemSKU = productEntity.LinkedItemSKU;
            dataPlugProductEntity.LinkedItemID = productEntity.LinkedItemID;
            dataPlugProductEntity.LinkedItemLanguage = productEntity.LinkedItemLanguage;
            dataPlugProductEntity.ParentItemID = productEntity.ParentItemID;
            dataPlugProductEntity.ParentItemSKU = productEntity.ParentItemSKU;

            dataPlugProductEntity.EANCode = productEntity.EANCode;
            dataPlugProductEntity.ItemCondition = productEntity.ItemCondition;
            dataPlugProductEntity.Guarantee = productEntity.Guarantee;

            // The unnumbered field and UnitsForSale1 to UnitsForSale9 are copied independently;
            // nothing here checks that each one pairs with a matching price or discount rule.
            dataPlugProductEntity.UnitsForSale = productEntity.UnitsForSale;
            dataPlugProductEntity.UnitsForSale1 = productEntity.UnitsForSale1;
            dataPlugProductEntity.UnitsForSale2 = productEntity.UnitsForSale2;
            dataPlugProductEntity.UnitsForSale3 = productEntity.UnitsForSale3;
            dataPlugProductEntity.UnitsForSale4 = productEntity.UnitsForSale4;
            dataPlugProductEntity.UnitsForSale5 = productEntity.UnitsForSale5;
            dataPlugProductEntity.UnitsForSale6 = productEntity.UnitsForSale6;
            dataPlugProductEntity.UnitsForSale7 = productEntity.UnitsForSale7;
            dataPlugProductEntity.UnitsForSale8 = productEntity.UnitsForSale8;
            dataPlugProductEntity.UnitsForSale9 = productEntity.UnitsForSale9;
            dataPlugProductEntity.DiscountRuleId = productEntity.DiscountRuleId;
            dataPlugProductEntity.DiscountRuleId1 = productEntity.DiscountRuleId1;
            dataPlugProductEntity.DiscountRuleId2 = productEntity.DiscountRuleId2;
            dataPlugProductEntity.DiscountRuleId3 = productEntity.DiscountRuleId3;
            dataPlugProductEntity.DiscountRuleId4 = productEntity.DiscountRuleId4;
            dataPlugProductEntity.DiscountRuleId5 = productEntity.DiscountRuleId5;
            dataPlugProductEntity.DiscountRuleId6 = productEntity.DiscountRuleId6;
            dataPlugProductEntity.DiscountRuleId7 = productEntity.DiscountRuleId7;
            dataPlugProductEntity.DiscountRuleId8 = productEntity.DiscountRuleId8;
            dataPlugProductEntity.DiscountRuleId9 = productEntity.DiscountRuleId9;
            // Cost, Position and the URL fields are copied without change; UrlExternalLink and
            // CanonicalURLCustomizedContent are not cleaned the way the descriptions are.
            dataPlugProductEntity.Cost = productEntity.Cost;
            dataPlugProductEntity.Position = productEntity.Position;
            dataPlugProductEntity.MPN = productEntity.MPN;
            dataPlugProductEntity.CanonicalURLCustomizedContent = productEntity.CanonicalURLCustomizedContent;
            dataPlugProductEntity.UrlExternalLink = productEntity.UrlExternalLink;
            dataPlugProductEntity.TaxCountryISOCode = productEntity.TaxCountryISOCode;
            dataPlugProductEntity.TaxClass = productEntity.TaxClass;
            dataPlugProductEntity.DateOfAvailability = productEntity.DateOfAvailability;
            dataPlugProductEntity.HighlightType = productEntity.HighlightType;
            // State is copied before Visible is considered, and the check below reads the target's
            // State, which now equals the source's.
            dataPlugProductEntity.State = productEntity.State;
            // Visible is taken from the source only when the copied State is null. For example,
            // with a null source State and Visible true, the target becomes visible; when State
            // has a value, the target keeps whatever Visible it had before.
            if ((dataPlugProductEntity.State.HasValue == false))
            {
                dataPlugProductEntity.Visible = productEntity.Visible;
            }
            // Comment is copied last and without cleaning, like the other plain text fields.
            dataPlugProductEntity.Comment = productEntity.Comment;

        }

        /// <summary>
        /// Copy a Product from a DataProduct entity to a ProductIdEntity
        /// </summary>
        public void CopyDataProductToProductIdEntity(IWSIdentity identity, DataProduct dataProduct, IProductIdEntity product)
        {
            // This is the reverse of the mapping in the method above: there the source OxId went
            // into ValnetiaID, and here ValnetiaId becomes the product's OxId.
            product.OxId = dataProduct.ValnetiaId;
            product.ItemSKU = dataProduct.ItemSKU;
            // Unlike the method above, nothing here checks for null: all three OptionTypes and all
            // three OptionValues objects on the product must exist before the call, or the
            // assignment throws. Only the OxId of each option type is set here.
            product.OptionTypes1.OxId = dataProduct.OptionTypeID1;
            product.OptionTypes2.OxId = dataProduct.OptionTypeID2;
            product.OptionTypes3.OxId = dataProduct.OptionTypeID3;

            // Option values receive only their OxId and Code from the flat DataProduct fields;
            // their Names, and the option types' Names, are left as the product already held them.
            product.OptionValues1.OxId = dataProduct.OptionValueID1;
            product.OptionValues2.OxId = dataProduct.OptionValueID2;
            product.OptionValues3.OxId = dataProduct.OptionValueID3;
            product.OptionValues1.Code = dataProduct.OptionValueCode1;
            product.OptionValues2.Code = dataProduct.OptionValueCode2;
            product.OptionValues3.Code = dataProduct.OptionValueCode3;
            // The flat ParentID field maps to ParentItemID. The product's other fields, such as
            // prices and descriptions, are not touched by this method.
            product.ParentItemID = dataProduct.ParentID;
            product.ParentItemSKU = dataProduct.ParentItemSKU;
        }

    }
}
