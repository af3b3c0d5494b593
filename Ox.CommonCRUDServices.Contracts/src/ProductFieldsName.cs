/*
 * Defines a flat set of string keys that other code can use to name product fields instead of
 * repeating literals. Most keys equal their constant's name. Some use a dotted "Owner.Member" form
 * such as "Price.Value" or "Category1.Name". Several families repeat one stem with numeric
 * suffixes, and their ranges differ from family to family. A few constants share a value with
 * another constant, so two names can resolve to the same key. Because every member is a const, the
 * C# compiler copies each value into the assemblies that reference it, so a changed value reaches
 * those callers only after they are recompiled.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Contains const values of product fields name
    /// </summary>
    public static class ProductFieldsName
    {
        /// <summary>
        /// Key for the item SKU; ProductPackagingFieldsName declares an ItemSKU with the same
        /// value, so both constants produce an identical key.
        /// </summary>
        public const string ItemSKU = "ItemSKU";
        /// <summary>
        /// Language and LangID are two distinct strings, so a lookup written with one will not
        /// match data stored under the other.
        /// </summary>
        public const string Language = "Language";
        public const string LangID = "LangID";
        public const string Name = "Name";
        public const string Description = "Description";
        public const string LongDescription = "LongDescription";
        public const string Url = "Url";
        /// <summary>
        /// The plain price family is the unnumbered Price plus Price1 to Price9, ten keys with no
        /// Price10, although the VAT-excluded and VAT-included families below reach 10.
        /// </summary>
        public const string Price = "Price";
        public const string Price1 = "Price1";
        public const string Price2 = "Price2";
        public const string Price3 = "Price3";
        public const string Price4 = "Price4";
        public const string Price5 = "Price5";
        public const string Price6 = "Price6";
        public const string Price7 = "Price7";
        public const string Price8 = "Price8";
        public const string Price9 = "Price9";
        /// <summary>
        /// The VAT-excluded family runs from the unnumbered PriceVATExcluded through
        /// Price10VATExcluded, eleven keys in all, with the number placed between "Price" and
        /// "VAT".
        /// </summary>
        public const string PriceVATExcluded = "PriceVATExcluded";
        public const string Price1VATExcluded = "Price1VATExcluded";
        public const string Price2VATExcluded = "Price2VATExcluded";
        public const string Price3VATExcluded = "Price3VATExcluded";
        public const string Price4VATExcluded = "Price4VATExcluded";
        public const string Price5VATExcluded = "Price5VATExcluded";
        public const string Price6VATExcluded = "Price6VATExcluded";
        public const string Price7VATExcluded = "Price7VATExcluded";
        public const string Price8VATExcluded = "Price8VATExcluded";
        public const string Price9VATExcluded = "Price9VATExcluded";
        public const string Price10VATExcluded = "Price10VATExcluded";
        /// <summary>
        /// Mirrors the VAT-excluded family key for key, again unnumbered plus 1 to 10, with only
        /// the final word changed to "Included".
        /// </summary>
        public const string PriceVATIncluded = "PriceVATIncluded";
        public const string Price1VATIncluded = "Price1VATIncluded";
        public const string Price2VATIncluded = "Price2VATIncluded";
        public const string Price3VATIncluded = "Price3VATIncluded";
        public const string Price4VATIncluded = "Price4VATIncluded";
        public const string Price5VATIncluded = "Price5VATIncluded";
        public const string Price6VATIncluded = "Price6VATIncluded";
        public const string Price7VATIncluded = "Price7VATIncluded";
        public const string Price8VATIncluded = "Price8VATIncluded";
        public const string Price9VATIncluded = "Price9VATIncluded";
        public const string Price10VATIncluded = "Price10VATIncluded";
        /// <summary>
        /// Strikethrough keys put "Strikethrough" in front of the VAT-excluded pattern and keep the
        /// number in the middle; for example, slot 3 reads "StrikethroughPrice3VATExcluded".
        /// </summary>
        public const string StrikethroughPriceVATExcluded = "StrikethroughPriceVATExcluded";
        public const string StrikethroughPrice1VATExcluded = "StrikethroughPrice1VATExcluded";
        public const string StrikethroughPrice2VATExcluded = "StrikethroughPrice2VATExcluded";
        public const string StrikethroughPrice3VATExcluded = "StrikethroughPrice3VATExcluded";
        public const string StrikethroughPrice4VATExcluded = "StrikethroughPrice4VATExcluded";
        public const string StrikethroughPrice5VATExcluded = "StrikethroughPrice5VATExcluded";
        public const string StrikethroughPrice6VATExcluded = "StrikethroughPrice6VATExcluded";
        public const string StrikethroughPrice7VATExcluded = "StrikethroughPrice7VATExcluded";
        public const string StrikethroughPrice8VATExcluded = "StrikethroughPrice8VATExcluded";
        public const string StrikethroughPrice9VATExcluded = "StrikethroughPrice9VATExcluded";
        public const string StrikethroughPrice10VATExcluded = "StrikethroughPrice10VATExcluded";
        /// <summary>
        /// The VAT-included strikethrough family also spans the unnumbered key plus slots 1 to 10.
        /// </summary>
        public const string StrikethroughPriceVATIncluded = "StrikethroughPriceVATIncluded";
        public const string StrikethroughPrice1VATIncluded = "StrikethroughPrice1VATIncluded";
        public const string StrikethroughPrice2VATIncluded = "StrikethroughPrice2VATIncluded";
        public const string StrikethroughPrice3VATIncluded = "StrikethroughPrice3VATIncluded";
        public const string StrikethroughPrice4VATIncluded = "StrikethroughPrice4VATIncluded";
        public const string StrikethroughPrice5VATIncluded = "StrikethroughPrice5VATIncluded";
        public const string StrikethroughPrice6VATIncluded = "StrikethroughPrice6VATIncluded";
        public const string StrikethroughPrice7VATIncluded = "StrikethroughPrice7VATIncluded";
        public const string StrikethroughPrice8VATIncluded = "StrikethroughPrice8VATIncluded";
        public const string StrikethroughPrice9VATIncluded = "StrikethroughPrice9VATIncluded";
        public const string StrikethroughPrice10VATIncluded = "StrikethroughPrice10VATIncluded";
        /// <summary>
        /// TaxRateValue is a flat key; ObsoleteTaxRateValue and TaxRate further down hold different
        /// strings, so the three never collide.
        /// </summary>
        public const string TaxRateValue = "TaxRateValue";
        /// <summary>
        /// The surcharge keys keep "1ST" in capitals, and HandlingSurcharge1STValue and
        /// HandlingSurchargeOthersValue further down hold these exact strings.
        /// </summary>
        public const string HandlingSurcharge1ST = "HandlingSurcharge1ST";
        public const string HandlingSurchargeOthers = "HandlingSurchargeOthers";
        public const string SmallImgFileName = "SmallImgFileName";
        public const string BigImgFileName = "BigImgFileName";
        /// <summary>
        /// DaysToShip has a capital S in "Ship", unlike ShowDaysToship below, so the two strings
        /// differ in more than the "Show" prefix.
        /// </summary>
        public const string DaysToShip = "DaysToShip";
        public const string MetaKeywords = "MetaKeywords";
        public const string MetaTitle = "MetaTitle";
        public const string MetaDescription = "MetaDescription";
        /// <summary>
        /// EcoTaxTI is also the value of EcoTaxTIValue, so code that compares against either
        /// constant matches the same key.
        /// </summary>
        public const string EcoTaxTI = "EcoTaxTI";
        public const string ShipPrice = "ShipPrice";
        public const string BrandID = "BrandID";
        public const string DiscountGridCode = "DiscountGridCode";
        /// <summary>
        /// QuantityInStock and QuantityReorder, and the shorter QtyInStock and QtyReorder below,
        /// are four distinct strings; a key written in one spelling is not found under the other.
        /// </summary>
        public const string QuantityInStock = "QuantityInStock";
        public const string QuantityReorder = "QuantityReorder";
        public const string QtyInStock = "QtyInStock";
        public const string QtyReorder = "QtyReorder";
        /// <summary>
        /// The ToAppend keys are flat names. The dotted "QuantityInStock.Append" and
        /// "QuantityReorder.Append" appear further down as separate values.
        /// </summary>
        public const string QtyInStockToAppend = "QtyInStockToAppend";
        public const string QtyReorderToAppend = "QtyReorderToAppend";
        public const string Weight = "Weight";
        public const string DimensionHeight = "DimensionHeight";
        public const string DimensionWidth = "DimensionWidth";
        public const string DimensionLength = "DimensionLength";
        /// <summary>
        /// CategoryID plus CategoryID1 to CategoryID9 give ten keys. The category name keys below
        /// run from 1 to 10 with no unnumbered form, so the numbering of the two families does not
        /// line up one to one.
        /// </summary>
        public const string CategoryID = "CategoryID";
        public const string CategoryID1 = "CategoryID1";
        public const string CategoryID2 = "CategoryID2";
        public const string CategoryID3 = "CategoryID3";
        public const string CategoryID4 = "CategoryID4";
        public const string CategoryID5 = "CategoryID5";
        public const string CategoryID6 = "CategoryID6";
        public const string CategoryID7 = "CategoryID7";
        public const string CategoryID8 = "CategoryID8";
        public const string CategoryID9 = "CategoryID9";
        public const string StockFlags = "StockFlags";
        /// <summary>
        /// TaxRateCode is a separate string from TaxRate, TaxRateValue and TaxClassID.
        /// </summary>
        public const string TaxRateCode = "TaxRateCode";
        /// <summary>
        /// Category1Name to Category10Name put the number before "Name"; the dotted forms
        /// "Category1.Name" onward appear later under the Catagory…EntityName constants.
        /// </summary>
        public const string Category1Name = "Category1Name";
        public const string Category2Name = "Category2Name";
        public const string Category3Name = "Category3Name";
        public const string Category4Name = "Category4Name";
        public const string Category5Name = "Category5Name";
        public const string Category6Name = "Category6Name";
        public const string Category7Name = "Category7Name";
        public const string Category8Name = "Category8Name";
        public const string Category9Name = "Category9Name";
        public const string Category10Name = "Category10Name";
        /// <summary>
        /// FamilyName and BrandName are flat keys; the dotted "Brand.Name" is held separately by
        /// BrandEntityName.
        /// </summary>
        public const string FamilyName = "FamilyName";
        public const string BrandName = "BrandName";
        /// <summary>
        /// The value keeps the lower-case "s" in "toship", so under a case-sensitive comparison it
        /// does not equal "ShowDaysToShip".
        /// </summary>
        public const string ShowDaysToship = "ShowDaysToship";
        public const string ShowInStockNote = "ShowInStockNote";
        public const string ShowStockLevel = "ShowStockLevel";
        /// <summary>
        /// The value also keeps the digit 4 and the lower-case "only" exactly as written.
        /// </summary>
        public const string Show4OutOfStockonly = "Show4OutOfStockonly";
        /// <summary>
        /// SaleIfOutOfStock has the same value as SaleIfOutOfStockEntity below, while
        /// SaleIfOutOfStockScenario is a separate key.
        /// </summary>
        public const string SaleIfOutOfStock = "SaleIfOutOfStock";
        public const string SaleIfOutOfStockScenario = "SaleIfOutOfStockScenario";
        /// <summary>
        /// In this family the identifier puts the number at the end but the value puts it after
        /// "Price" and before the dot; for example, VATIncluded2 holds "Price2.VATIncluded". The
        /// family stops at 4.
        /// </summary>
        public const string VATIncluded = "Price.VATIncluded";
        public const string VATIncluded1 = "Price1.VATIncluded";
        public const string VATIncluded2 = "Price2.VATIncluded";
        public const string VATIncluded3 = "Price3.VATIncluded";
        public const string VATIncluded4 = "Price4.VATIncluded";
        /// <summary>
        /// PriceValue to PriceValue4 follow the shape "PriceN.Value", and the unnumbered constant
        /// maps to "Price.Value".
        /// </summary>
        public const string PriceValue = "Price.Value";
        public const string PriceValue1 = "Price1.Value";
        public const string PriceValue2 = "Price2.Value";
        public const string PriceValue3 = "Price3.Value";
        public const string PriceValue4 = "Price4.Value";
        /// <summary>
        /// The dotted strikethrough values exist only for the unnumbered slot and slots 1 to 4,
        /// against 1 to 10 for the flat strikethrough keys above.
        /// </summary>
        public const string StrikethroughPriceValue = "StrikethroughPrice.Value";
        public const string StrikethroughPrice1Value = "StrikethroughPrice1.Value";
        public const string StrikethroughPrice2Value = "StrikethroughPrice2.Value";
        public const string StrikethroughPrice3Value = "StrikethroughPrice3.Value";
        public const string StrikethroughPrice4Value = "StrikethroughPrice4.Value";
        /// <summary>
        /// Despite the "Value" suffix in their names, these three hold flat strings identical to
        /// EcoTaxTI, HandlingSurcharge1ST and HandlingSurchargeOthers, not dotted ".Value" forms.
        /// </summary>
        public const string EcoTaxTIValue = "EcoTaxTI";
        public const string HandlingSurcharge1STValue = "HandlingSurcharge1ST";
        public const string HandlingSurchargeOthersValue = "HandlingSurchargeOthers";
        /// <summary>
        /// The identifiers begin "Catagory" while the values begin "Category", as in
        /// "Category1.Name", so a text search for the value will not find the constant names. The
        /// family runs from 1 to 10.
        /// </summary>
        public const string Catagory1EntityName = "Category1.Name";
        public const string Catagory2EntityName = "Category2.Name";
        public const string Catagory3EntityName = "Category3.Name";
        public const string Catagory4EntityName = "Category4.Name";
        public const string Catagory5EntityName = "Category5.Name";
        public const string Catagory6EntityName = "Category6.Name";
        public const string Catagory7EntityName = "Category7.Name";
        public const string Catagory8EntityName = "Category8.Name";
        public const string Catagory9EntityName = "Category9.Name";
        public const string Catagory10EntityName = "Category10.Name";
        /// <summary>
        /// "Brand.Name" has the dotted shape used for category names and differs from the flat
        /// BrandName key.
        /// </summary>
        public const string BrandEntityName = "Brand.Name";
        public const string OptPropertyID = "OptPropertyID";
        /// <summary>
        /// The dotted quantity keys hang ".Value" and ".Append" off QuantityInStock and
        /// QuantityReorder and are distinct from the flat QtyInStockToAppend and
        /// QtyReorderToAppend.
        /// </summary>
        public const string QuantityInStockValue = "QuantityInStock.Value";
        public const string QuantityReorderValue = "QuantityReorder.Value";
        public const string QuantityInStockAppend = "QuantityInStock.Append";
        public const string QuantityReorderAppend = "QuantityReorder.Append";
        /// <summary>
        /// ProductLanguage is a third language key, separate from Language and LangID.
        /// </summary>
        public const string ProductLanguage = "ProductLanguage";
        /// <summary>
        /// ProductID has the same value as the ProductID constants in ProductLinkedItemFieldsName
        /// and ProductPackagingFieldsName.
        /// </summary>
        public const string ProductID = "ProductID";
        public const string LastModified = "LastModified";
        public const string ProductType = "ProductType";
        /// <summary>
        /// SaleIfOutOfStockEntity has the same value as SaleIfOutOfStock, so the two constants are
        /// interchangeable as keys.
        /// </summary>
        public const string SaleIfOutOfStockEntity = "SaleIfOutOfStock";
        public const string ShowIfOutOfStock = "ShowIfOutOfStock";
        public const string ExternalItemID = "ExternalItemID";
        /// <summary>
        /// ExternalCategoryID plus ExternalCategoryID1 to ExternalCategoryID10 give eleven keys,
        /// one more numbered slot than CategoryID1 to CategoryID9.
        /// </summary>
        public const string ExternalCategoryID = "ExternalCategoryID";
        public const string ExternalCategoryID1 = "ExternalCategoryID1";
        public const string ExternalCategoryID2 = "ExternalCategoryID2";
        public const string ExternalCategoryID3 = "ExternalCategoryID3";
        public const string ExternalCategoryID4 = "ExternalCategoryID4";
        public const string ExternalCategoryID5 = "ExternalCategoryID5";
        public const string ExternalCategoryID6 = "ExternalCategoryID6";
        public const string ExternalCategoryID7 = "ExternalCategoryID7";
        public const string ExternalCategoryID8 = "ExternalCategoryID8";
        public const string ExternalCategoryID9 = "ExternalCategoryID9";
        public const string ExternalCategoryID10 = "ExternalCategoryID10";
        /// <summary>
        /// The additional image file names come in triples of Thumbnail, plain Img and Zoom
        /// variants for slots 1 to 10, with the number at the end; for example, slot 4 is
        /// AdditionalImageThumbnailImgFileName4, AdditionalImageImgFileName4 and
        /// AdditionalImageZoomImgFileName4.
        /// </summary>
        public const string AdditionalImageThumbnailImgFileName1 = "AdditionalImageThumbnailImgFileName1";
        public const string AdditionalImageImgFileName1 = "AdditionalImageImgFileName1";
        public const string AdditionalImageZoomImgFileName1 = "AdditionalImageZoomImgFileName1";
        public const string AdditionalImageThumbnailImgFileName2 = "AdditionalImageThumbnailImgFileName2";
        public const string AdditionalImageImgFileName2 = "AdditionalImageImgFileName2";
        public const string AdditionalImageZoomImgFileName2 = "AdditionalImageZoomImgFileName2";
        public const string AdditionalImageThumbnailImgFileName3 = "AdditionalImageThumbnailImgFileName3";
        public const string AdditionalImageImgFileName3 = "AdditionalImageImgFileName3";
        public const string AdditionalImageZoomImgFileName3 = "AdditionalImageZoomImgFileName3";
        public const string AdditionalImageThumbnailImgFileName4 = "AdditionalImageThumbnailImgFileName4";
        public const string AdditionalImageImgFileName4 = "AdditionalImageImgFileName4";
        public const string AdditionalImageZoomImgFileName4 = "AdditionalImageZoomImgFileName4";
        public const string AdditionalImageThumbnailImgFileName5 = "AdditionalImageThumbnailImgFileName5";
        public const string AdditionalImageImgFileName5 = "AdditionalImageImgFileName5";
        public const string AdditionalImageZoomImgFileName5 = "AdditionalImageZoomImgFileName5";
        public const string AdditionalImageThumbnailImgFileName6 = "AdditionalImageThumbnailImgFileName6";
        public const string AdditionalImageImgFileName6 = "AdditionalImageImgFileName6";
        public const string AdditionalImageZoomImgFileName6 = "AdditionalImageZoomImgFileName6";
        public const string AdditionalImageThumbnailImgFileName7 = "AdditionalImageThumbnailImgFileName7";
        public const string AdditionalImageImgFileName7 = "AdditionalImageImgFileName7";
        public const string AdditionalImageZoomImgFileName7 = "AdditionalImageZoomImgFileName7";
        public const string AdditionalImageThumbnailImgFileName8 = "AdditionalImageThumbnailImgFileName8";
        public const string AdditionalImageImgFileName8 = "AdditionalImageImgFileName8";
        public const string AdditionalImageZoomImgFileName8 = "AdditionalImageZoomImgFileName8";
        public const string AdditionalImageThumbnailImgFileName9 = "AdditionalImageThumbnailImgFileName9";
        public const string AdditionalImageImgFileName9 = "AdditionalImageImgFileName9";
        public const string AdditionalImageZoomImgFileName9 = "AdditionalImageZoomImgFileName9";
        public const string AdditionalImageThumbnailImgFileName10 = "AdditionalImageThumbnailImgFileName10";
        public const string AdditionalImageImgFileName10 = "AdditionalImageImgFileName10";
        public const string AdditionalImageZoomImgFileName10 = "AdditionalImageZoomImgFileName10";
        /// <summary>
        /// The singular "AdditionalImage…" display keys are followed by a plural
        /// "AdditionalImages…" set of different strings; for example, AdditionalImageImgWidth and
        /// AdditionalImagesWidth do not match.
        /// </summary>
        public const string AdditionalImagePosition = "AdditionalImagePosition";
        public const string AdditionalImageImgWidth = "AdditionalImageImgWidth";
        public const string AdditionalImageThumbnailImgWidth = "AdditionalImageThumbnailImgWidth";
        public const string AdditionalImageZoomWidth = "AdditionalImageZoomWidth";
        public const string AdditionalImageZoomHeight = "AdditionalImageZoomHeight";
        public const string AdditionalImageThumbnailChangeMode = "AdditionalImageThumbnailChangeMode";
        public const string AdditionalImageImgHeight = "AdditionalImageImgHeight";
        /// <summary>
        /// The plural set covers the same six kinds as the singular set but with shorter or
        /// reordered stems, so each pair holds two different keys.
        /// </summary>
        public const string AdditionalImagesZoomPosition = "AdditionalImagesZoomPosition";
        public const string AdditionalImagesWidth = "AdditionalImagesWidth";
        public const string AdditionalImagesThumbnailWidth = "AdditionalImagesThumbnailWidth";
        public const string AdditionalImagesZoomWidth = "AdditionalImagesZoomWidth";
        public const string AdditionalImagesZoomHeight = "AdditionalImagesZoomHeight";
        public const string AdditionalImagesThumbnailChangeMode = "AdditionalImagesThumbnailChangeMode";
        public const string AdditionalImagesHeight = "AdditionalImagesHeight";
        /// <summary>
        /// ZoomPosition and ZoomPos are separate strings; a value stored under one is not read
        /// through the other.
        /// </summary>
        public const string ZoomPosition = "ZoomPosition";
        public const string ZoomPos = "ZoomPos";
        public const string ImageListID = "ImageListID";
        /// <summary>
        /// Option type and option value IDs each come in three numbered slots, 1 to 3.
        /// </summary>
        public const string OptionTypeID1 = "OptionTypeID1";
        public const string OptionTypeID2 = "OptionTypeID2";
        public const string OptionTypeID3 = "OptionTypeID3";
        public const string OptionValueID1 = "OptionValueID1";
        public const string OptionValueID2 = "OptionValueID2";
        public const string OptionValueID3 = "OptionValueID3";
        /// <summary>
        /// ParentID differs from ParentOxID, ParentItemSKU and ParentItemID further down; each is
        /// its own key.
        /// </summary>
        public const string ParentID = "ParentID";
        public const string StockID = "StockID";
        public const string OptionIsDefault = "OptionIsDefault";
        /// <summary>
        /// The bare word "Type" is a separate key from ProductType and CustomFieldType.
        /// </summary>
        public const string Type = "Type";
        public const string FileID = "FileID";
        public const string TaskComment = "TaskComment";
        public const string OptionPosition = "OptionPosition";
        public const string LinkedUpdating = "LinkedUpdating";
        /// <summary>
        /// OptionValueCode1 to OptionValueCode3 put the number last. OptionValuesCode1 further down
        /// holds "OptionValues1Code", with the number in the middle, so these are separate keys.
        /// </summary>
        public const string OptionValueCode1 = "OptionValueCode1";
        public const string OptionValueCode2 = "OptionValueCode2";
        public const string OptionValueCode3 = "OptionValueCode3";
        /// <summary>
        /// The ValnetiaID keys follow the same 1 to 3 numbering and place the number right after
        /// "OptionValues" or "OptionTypes".
        /// </summary>
        public const string OptionValues1ValnetiaID = "OptionValues1ValnetiaID";
        public const string OptionValues2ValnetiaID = "OptionValues2ValnetiaID";
        public const string OptionValues3ValnetiaID = "OptionValues3ValnetiaID";
        public const string OptionTypes1ValnetiaID = "OptionTypes1ValnetiaID";
        public const string OptionTypes2ValnetiaID = "OptionTypes2ValnetiaID";
        public const string OptionTypes3ValnetiaID = "OptionTypes3ValnetiaID";
        /// <summary>
        /// OptionTypes1SystemName here and OptionTypeSystemName1 further down are distinct strings,
        /// although both carry the number 1.
        /// </summary>
        public const string OptionTypes1SystemName = "OptionTypes1SystemName";
        public const string OptionTypes2SystemName = "OptionTypes2SystemName";
        public const string OptionTypes3SystemName = "OptionTypes3SystemName";
        /// <summary>
        /// OptionValueName1 to 3 and OptionTypeName1 to 3 put the number last; the
        /// OptionValues1Name and OptionTypes1Name forms below are different strings.
        /// </summary>
        public const string OptionValueName1 = "OptionValueName1";
        public const string OptionValueName2 = "OptionValueName2";
        public const string OptionValueName3 = "OptionValueName3";
        public const string OptionTypeName1 = "OptionTypeName1";
        public const string OptionTypeName2 = "OptionTypeName2";
        public const string OptionTypeName3 = "OptionTypeName3";
        /// <summary>
        /// ParentOxID and ParentItemSKU are two more parent keys, separate from ParentID and
        /// ParentItemID.
        /// </summary>
        public const string ParentOxID = "ParentOxID";
        public const string ParentItemSKU = "ParentItemSKU";
        /// <summary>
        /// The dotted option keys take the shapes "OptionTypesN.Name", "OptionValuesN.Code" and
        /// "OptionValuesN.Name" for N from 1 to 3.
        /// </summary>
        public const string OptionTypes1EntityName = "OptionTypes1.Name";
        public const string OptionTypes2EntityName = "OptionTypes2.Name";
        public const string OptionTypes3EntityName = "OptionTypes3.Name";
        public const string OptionValuesCode1EntityName = "OptionValues1.Code";
        public const string OptionValuesCode2EntityName = "OptionValues2.Code";
        public const string OptionValuesCode3EntityName = "OptionValues3.Code";
        public const string OptionValuesName1EntityName = "OptionValues1.Name";
        public const string OptionValuesName2EntityName = "OptionValues2.Name";
        public const string OptionValuesName3EntityName = "OptionValues3.Name";
        /// <summary>
        /// LinkedItemID, LinkedItemSKU and LinkedItemLanguage are distinct strings from
        /// LinkedProductID in ProductLinkedItemFieldsName.
        /// </summary>
        public const string LinkedItemID = "LinkedItemID";
        public const string LinkedItemSKU = "LinkedItemSKU";
        public const string LinkedItemLanguage = "LinkedItemLanguage";
        /// <summary>
        /// The identifier reads OptionValuesCode1 but the value is "OptionValues1Code", which is
        /// the dotted "OptionValues1.Code" with the dot removed.
        /// </summary>
        public const string OptionValuesCode1 = "OptionValues1Code";
        public const string OptionValuesCode2 = "OptionValues2Code";
        public const string OptionValuesCode3 = "OptionValues3Code";
        /// <summary>
        /// Same swap for names: OptionValuesName1 holds "OptionValues1Name", the dot-free form of
        /// "OptionValues1.Name".
        /// </summary>
        public const string OptionValuesName1 = "OptionValues1Name";
        public const string OptionValuesName2 = "OptionValues2Name";
        public const string OptionValuesName3 = "OptionValues3Name";
        /// <summary>
        /// OptionTypes1Name is the dot-free form of "OptionTypes1.Name" and differs from
        /// OptionTypeName1 above.
        /// </summary>
        public const string OptionTypes1Name = "OptionTypes1Name";
        public const string OptionTypes2Name = "OptionTypes2Name";
        public const string OptionTypes3Name = "OptionTypes3Name";
        public const string ParentItemID = "ParentItemID";
        /// <summary>
        /// SageNoGamme1 and SageNoGamme2 are a two-slot pair whose values equal their names.
        /// </summary>
        public const string SageNoGamme1 = "SageNoGamme1";
        public const string SageNoGamme2 = "SageNoGamme2";
        public const string EANCode = "EANCode";
        /// <summary>
        /// Condition and Warranty here, and ItemCondition and Guarantee below, are four separate
        /// keys.
        /// </summary>
        public const string Condition = "Condition";
        public const string Warranty = "Warranty";
        /// <summary>
        /// CostPrice and Cost are two different strings.
        /// </summary>
        public const string CostPrice = "CostPrice";
        public const string Cost = "Cost";
        /// <summary>
        /// UnitsForSale plus 1 to 9 gives ten keys, the same shape as PackagingQty further down.
        /// </summary>
        public const string UnitsForSale = "UnitsForSale";
        public const string UnitsForSale1 = "UnitsForSale1";
        public const string UnitsForSale2 = "UnitsForSale2";
        public const string UnitsForSale3 = "UnitsForSale3";
        public const string UnitsForSale4 = "UnitsForSale4";
        public const string UnitsForSale5 = "UnitsForSale5";
        public const string UnitsForSale6 = "UnitsForSale6";
        public const string UnitsForSale7 = "UnitsForSale7";
        public const string UnitsForSale8 = "UnitsForSale8";
        public const string UnitsForSale9 = "UnitsForSale9";
        public const string ItemCondition = "ItemCondition";
        public const string Guarantee = "Guarantee";
        /// <summary>
        /// OptionTypeSystemName1 to 3 put the number last; the dotted "OptionTypesN.SystemName"
        /// values follow.
        /// </summary>
        public const string OptionTypeSystemName1 = "OptionTypeSystemName1";
        public const string OptionTypeSystemName2 = "OptionTypeSystemName2";
        public const string OptionTypeSystemName3 = "OptionTypeSystemName3";
        public const string OptionTypes1EntitySystemName = "OptionTypes1.SystemName";
        public const string OptionTypes2EntitySystemName = "OptionTypes2.SystemName";
        public const string OptionTypes3EntitySystemName = "OptionTypes3.SystemName";
        public const string CustomFieldType = "CustomFieldType";
        public const string CustomFieldName = "CustomFieldName";
        /// <summary>
        /// Option1 and Option2 form a two-slot pair.
        /// </summary>
        public const string Option1 = "Option1";
        public const string Option2 = "Option2";
        public const string AttributeTextValue = "AttributeTextValue";
        public const string AttributeTextType = "AttributeTextType";
        /// <summary>
        /// The attribute keys have two numbered slots, each with Values, Name and Type members.
        /// </summary>
        public const string Attribute1Values = "Attribute1Values";
        public const string Attribute2Values = "Attribute2Values";
        public const string Attribute1Name = "Attribute1Name";
        public const string Attribute2Name = "Attribute2Name";
        public const string Attribute1Type = "Attribute1Type";
        public const string Attribute2Type = "Attribute2Type";
        /// <summary>
        /// TaskState and TaskComment are separate task-related keys.
        /// </summary>
        public const string TaskState = "TaskState";
        public const string Visible = "Visible";
        /// <summary>
        /// The zoom, detail and thumbnail image families each start with an unnumbered key and then
        /// jump to 2, running to 10; none of them has a constant ending in 1.
        /// </summary>
        public const string ZoomImgFileName = "ZoomImgFileName";
        public const string ZoomImgFileName2 = "ZoomImgFileName2";
        public const string ZoomImgFileName3 = "ZoomImgFileName3";
        public const string ZoomImgFileName4 = "ZoomImgFileName4";
        public const string ZoomImgFileName5 = "ZoomImgFileName5";
        public const string ZoomImgFileName6 = "ZoomImgFileName6";
        public const string ZoomImgFileName7 = "ZoomImgFileName7";
        public const string ZoomImgFileName8 = "ZoomImgFileName8";
        public const string ZoomImgFileName9 = "ZoomImgFileName9";
        public const string ZoomImgFileName10 = "ZoomImgFileName10";
        public const string DetailImgFileName = "DetailImgFileName";
        public const string DetailImgFileName2 = "DetailImgFileName2";
        public const string DetailImgFileName3 = "DetailImgFileName3";
        public const string DetailImgFileName4 = "DetailImgFileName4";
        public const string DetailImgFileName5 = "DetailImgFileName5";
        public const string DetailImgFileName6 = "DetailImgFileName6";
        public const string DetailImgFileName7 = "DetailImgFileName7";
        public const string DetailImgFileName8 = "DetailImgFileName8";
        public const string DetailImgFileName9 = "DetailImgFileName9";
        public const string DetailImgFileName10 = "DetailImgFileName10";
        public const string ThumbnailImgFileName = "ThumbnailImgFileName";
        public const string ThumbnailImgFileName2 = "ThumbnailImgFileName2";
        public const string ThumbnailImgFileName3 = "ThumbnailImgFileName3";
        public const string ThumbnailImgFileName4 = "ThumbnailImgFileName4";
        public const string ThumbnailImgFileName5 = "ThumbnailImgFileName5";
        public const string ThumbnailImgFileName6 = "ThumbnailImgFileName6";
        public const string ThumbnailImgFileName7 = "ThumbnailImgFileName7";
        public const string ThumbnailImgFileName8 = "ThumbnailImgFileName8";
        public const string ThumbnailImgFileName9 = "ThumbnailImgFileName9";
        public const string ThumbnailImgFileName10 = "ThumbnailImgFileName10";
        /// <summary>
        /// CrossSellID, UpSellID and LinkedSellID are separate ID keys whose values are unrelated
        /// to the RelatedItems family.
        /// </summary>
        public const string CrossSellID = "CrossSellID";
        public const string UpSellID = "UpSellID";
        public const string LinkedSellID = "LinkedSellID";
        /// <summary>
        /// Four list keys, each paired further down with a key that adds the suffix "NeedToUpdate".
        /// </summary>
        public const string RelatedItems = "RelatedItems";
        public const string RelatedItemOf = "RelatedItemOf";
        public const string LowerEndItems = "LowerEndItems";
        public const string HigherEndItems = "HigherEndItems";
        /// <summary>
        /// Position has the same value as ProductLinkedItemFieldsName.Position.
        /// </summary>
        public const string Position = "Position";
        /// <summary>
        /// Each value is the list key with "NeedToUpdate" appended; for example, RelatedItems
        /// becomes "RelatedItemsNeedToUpdate". The same suffix appears on the Facets, RemoteURL,
        /// Bundles, DiscountRules and TextAttribute keys.
        /// </summary>
        public const string RelatedItemsNeedToUpdate = "RelatedItemsNeedToUpdate";
        public const string RelatedItemOfNeedToUpdate = "RelatedItemOfNeedToUpdate";
        public const string LowerEndItemsNeedToUpdate = "LowerEndItemsNeedToUpdate";
        public const string HigherEndItemsNeedToUpdate = "HigherEndItemsNeedToUpdate";
        public const string MPN = "MPN";
        /// <summary>
        /// Category1NameExt is a separate key from Category1Name, and only slot 1 has an "Ext"
        /// form.
        /// </summary>
        public const string Category1NameExt = "Category1NameExt";
        /// <summary>
        /// The WebBlock keys add a suffix to Description and LongDescription and are distinct from
        /// them.
        /// </summary>
        public const string DescriptionWebBlock = "DescriptionWebBlock";
        public const string LongDescriptionWebBlock = "LongDescriptionWebBlock";
        public const string AccountNumber = "AccountNumber";
        /// <summary>
        /// PriceStrike keys run from 0 to 9. They start at zero, unlike the Price family, which
        /// starts with an unnumbered key followed by 1.
        /// </summary>
        public const string PriceStrike0 = "PriceStrike0";
        public const string PriceStrike1 = "PriceStrike1";
        public const string PriceStrike2 = "PriceStrike2";
        public const string PriceStrike3 = "PriceStrike3";
        public const string PriceStrike4 = "PriceStrike4";
        public const string PriceStrike5 = "PriceStrike5";
        public const string PriceStrike6 = "PriceStrike6";
        public const string PriceStrike7 = "PriceStrike7";
        public const string PriceStrike8 = "PriceStrike8";
        public const string PriceStrike9 = "PriceStrike9";
        public const string PriceIndex = "PriceIndex";
        /// <summary>
        /// The Obsolete-prefixed prices cover only slots 1 to 5 for each VAT variant, with no
        /// unnumbered form.
        /// </summary>
        public const string ObsoletePrice1VATExcluded = "ObsoletePrice1VATExcluded";
        public const string ObsoletePrice2VATExcluded = "ObsoletePrice2VATExcluded";
        public const string ObsoletePrice3VATExcluded = "ObsoletePrice3VATExcluded";
        public const string ObsoletePrice4VATExcluded = "ObsoletePrice4VATExcluded";
        public const string ObsoletePrice5VATExcluded = "ObsoletePrice5VATExcluded";
        public const string ObsoletePrice1VATIncluded = "ObsoletePrice1VATIncluded";
        public const string ObsoletePrice2VATIncluded = "ObsoletePrice2VATIncluded";
        public const string ObsoletePrice3VATIncluded = "ObsoletePrice3VATIncluded";
        public const string ObsoletePrice4VATIncluded = "ObsoletePrice4VATIncluded";
        public const string ObsoletePrice5VATIncluded = "ObsoletePrice5VATIncluded";
        public const string ObsoleteTaxRateValue = "ObsoleteTaxRateValue";
        public const string TaxRate = "TaxRate";
        /// <summary>
        /// PackagingUnit and ObsoletePackagingQty stand apart from the numbered PackagingQty keys.
        /// </summary>
        public const string PackagingUnit = "PackagingUnit";
        public const string ObsoletePackagingQty = "ObsoletePackagingQty";
        /// <summary>
        /// PackagingQty plus 1 to 9 parallels the numbering of UnitsForSale.
        /// </summary>
        public const string PackagingQty = "PackagingQty";
        public const string PackagingQty1 = "PackagingQty1";
        public const string PackagingQty2 = "PackagingQty2";
        public const string PackagingQty3 = "PackagingQty3";
        public const string PackagingQty4 = "PackagingQty4";
        public const string PackagingQty5 = "PackagingQty5";
        public const string PackagingQty6 = "PackagingQty6";
        public const string PackagingQty7 = "PackagingQty7";
        public const string PackagingQty8 = "PackagingQty8";
        public const string PackagingQty9 = "PackagingQty9";
        public const string OptionLayoutType = "OptionLayoutType";
        public const string Duplicate = "Duplicate";
        public const string ExcludeFromUpload = "ExcludeFromUpload";
        /// <summary>
        /// AppID here and ApplicationId and UpdatedByAppID further down are three different
        /// strings; they also differ in the case of "Id".
        /// </summary>
        public const string AppID = "AppID";
        public const string Facets = "Facets";
        public const string FacetsNeedToUpdate = "FacetsNeedToUpdate";
        /// <summary>
        /// CategoryParentID plus 1 to 9 gives ten keys, matching the CategoryID numbering.
        /// </summary>
        public const string CategoryParentID = "CategoryParentID";
        public const string CategoryParentID1 = "CategoryParentID1";
        public const string CategoryParentID2 = "CategoryParentID2";
        public const string CategoryParentID3 = "CategoryParentID3";
        public const string CategoryParentID4 = "CategoryParentID4";
        public const string CategoryParentID5 = "CategoryParentID5";
        public const string CategoryParentID6 = "CategoryParentID6";
        public const string CategoryParentID7 = "CategoryParentID7";
        public const string CategoryParentID8 = "CategoryParentID8";
        public const string CategoryParentID9 = "CategoryParentID9";
        /// <summary>
        /// RemoteURL and CanonicalURL write "URL" in capitals, while the Url key above uses "Url",
        /// so their case differs from that key.
        /// </summary>
        public const string RemoteURL = "RemoteURL";
        public const string RemoteURLNeedToUpdate = "RemoteURLNeedToUpdate";
        public const string CanonicalURL = "CanonicalURL";
        public const string CanonicalURLCustomizedContent = "CanonicalURLCustomizedContent";
        public const string ReviewRating = "ReviewRating";
        public const string ReviewCount = "ReviewCount";
        public const string TaxCountryISOCode = "TaxCountryISOCode";
        /// <summary>
        /// Bundles and Bundle differ only by the trailing "s", so each must be used exactly as
        /// written.
        /// </summary>
        public const string Bundles = "Bundles";
        public const string Bundle = "Bundle";
        public const string BundlesNeedToUpdate = "BundlesNeedToUpdate";
        /// <summary>
        /// DRuleID keys run from 0 to 9, the same zero-based range as PriceStrike.
        /// </summary>
        public const string DRuleID0 = "DRuleID0";
        public const string DRuleID1 = "DRuleID1";
        public const string DRuleID2 = "DRuleID2";
        public const string DRuleID3 = "DRuleID3";
        public const string DRuleID4 = "DRuleID4";
        public const string DRuleID5 = "DRuleID5";
        public const string DRuleID6 = "DRuleID6";
        public const string DRuleID7 = "DRuleID7";
        public const string DRuleID8 = "DRuleID8";
        public const string DRuleID9 = "DRuleID9";
        public const string FamilyCatID = "FamilyCatID";
        public const string DiscountRulesNeedToUpdate = "DiscountRulesNeedToUpdate";
        /// <summary>
        /// DiscountRuleName is singular, while DiscountRulesNeedToUpdate uses the plural
        /// "DiscountRules".
        /// </summary>
        public const string DiscountRuleName = "DiscountRuleName";
        public const string UrlExternalLink = "UrlExternalLink";
        /// <summary>
        /// SageMuranoOption1Code and SageMuranoOption2Code form a two-slot pair next to
        /// SageMuranoPackID.
        /// </summary>
        public const string SageMuranoOption1Code = "SageMuranoOption1Code";
        public const string SageMuranoOption2Code = "SageMuranoOption2Code";
        public const string SageMuranoPackID = "SageMuranoPackID";
        public const string PackagingVersion = "PackagingVersion";
        /// <summary>
        /// TaxClassName is flat, and TaxClassNameEntityName holds the dotted "TaxClass.Name"; the
        /// tax class constant classes use a plain "Name" key instead.
        /// </summary>
        public const string TaxClassID = "TaxClassID";
        public const string TaxClassName = "TaxClassName";
        public const string TaxClassNameEntityName = "TaxClass.Name";
        public const string ApplicationId = "ApplicationId";
        public const string AmountTaxList = "AmountTaxList";
        public const string DateOfAvailability = "DateOfAvailability";
        public const string HighlightType = "HighlightType";
        public const string State = "State";
        /// <summary>
        /// TextAttribute has three companions: the NeedToUpdate key, the dotted
        /// "TextAttribute.Text" and the flat "TextAttributeText".
        /// </summary>
        public const string TextAttribute = "TextAttribute";
        public const string TextAttributeNeedToUpdate = "TextAttributeNeedToUpdate";
        public const string TextAttributeEntityText = "TextAttribute.Text";
        public const string TextAttributeText = "TextAttributeText";
        public const string UpdatedByAppID = "UpdatedByAppID";
        public const string UnitID = "UnitID";
        /// <summary>
        /// DateCreated, LastModified and LastUpload are three separate keys.
        /// </summary>
        public const string DateCreated = "DateCreated";
        public const string SharedStock = "SharedStock";
        /// <summary>
        /// Comment is a separate string from TaskComment.
        /// </summary>
        public const string Comment = "Comment";
        public const string ProcessID = "ProcessID";
        public const string LastUpload = "LastUpload";
    }
}
