/*
 * Exposes every entity factory of the application through read-only static properties of
 * EntityFactories. Each property returns a private static readonly instance created when the
 * class's static fields are initialised, so all callers share it. The bundle factory turns
 * delimited text of products, quantities and up to three options into bundled-item entities,
 * getting each product id from ProductFactory.NewProductIdEntity. The characteristic factory
 * splits name/value text and reads bracketed codes with its GetSysName and GetName helpers. Most
 * other methods here just construct a new entity.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO.Compression;

using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.OxIO;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;


namespace Ox.CommonApplicationServices
{
    public static partial class EntityFactories
    {
        /// <summary>
        /// Each property below returns its matching private static readonly field, so repeated
        /// reads yield the same factory object. The property type is the contract interface, so
        /// callers reach only the members that interface declares, whatever else the nested class
        /// defines.
        /// </summary>
        public static IProductPackagingFactory ProductPackagingFactory
        {
            get { return _ProductPackagingFactory; }
        }
        public static IBundleItemsFactory BundleItemsFactory
        {
            get { return _InnerBundleItemsFactory; }
        }
        public static ICharacteristicFactory CharacteristicFactory
        {
            get { return _InnerCharacteristicFactory; }
        }
        public static ICharacteristicIdFactory CharacteristicIdFactory
        {
            get { return _InnerCharacteristicIdFactory; }
        }
        public static IProductOptionLayoutFactory ProductOptionLayoutFactory
        {
            get { return _InnerProductOptionLayoutFactory; }
        }
        public static IProductWebBlockFactory ProductWebBlockFactory
        {
            get { return _InnerProductWebBlockFactory; }
        }
        public static IProductRemoteURLFactory ProductRemoteURLFactory
        {
            get { return _InnerProductRemoteURLFactory; }
        }
        public static IBrandFactory BrandFactory
        {
            get { return _InnerBrandFactory; }
        }
        public static IRelatedProductsFactory RelatedProductsFactory
        {
            get { return _InnerRelatedProductsFactory; }
        }
        public static ILinkedProductsFactory LinkedProductsFactory
        {
            get { return _InnerLinkedProductsFactory; }
        }
        public static IOrderProgressStateHistoryFactory OrderProgressStateHistoryFactory
        {
            get { return _OrderProgressStateHistoryFactory; }
        }
        /// <summary>
        /// Named for a log list but typed IOrderProgressStateLogsFactory. It is backed by
        /// InnerOrderProgressStateLogListFactory, whose one method builds an
        /// OrderProgressStateLogsEntity.
        /// </summary>
        public static IOrderProgressStateLogsFactory OrderProgressStateLogListFactory
        {
            get { return _OrderProgressStateLogListFactory; }
        }
        public static IProductAttributesFactory ProductAttributesFactory
        {
            get { return _ProductAttributesFactory; }
        }
        public static IDataPlugInfosFactory DataPlugInfosFactory
        {
            get { return _DataPlugInfosFactory; }
        }
        public static IEmailQueueFactory EmailQueueFactory
        {
            get { return _EmailQueueFactory; }
        }
        public static IOrderProgressStateLogFactory OrderProgressStateLogFactory
        {
            get { return _OrderProgressStateLogFactory; }
        }
        public static IOrderLogisticsServiceProviderFactory OrderLogisticsServiceProviderFactory
        {
            get { return _OrderLogisticsServiceProviderFactory; }
        }
        public static IProgressStateFactory ProgressStateFactory
        {
            get { return _ProgressStateFactory; }
        }
        public static ITaxRateFactory TaxRateFactory
        {
            get { return _TaxRateFactory; }
        }
        public static IImagesListFactory ImagesListFactory
        {
            get { return _ImagesListFactory; }
        }
        public static IImagesListIdFactory ImagesListIdFactory
        {
            get { return _ImagesListIdFactory; }
        }
        public static IShippingTypeFactory ShippingTypeFactory
        {
            get { return _ShippingTypeFactory; }
        }
        public static IAdvancedTaxRateFactory AdvancedTaxFactory
        {
            get { return _AdvancedTaxFactory; }
        }
        public static IPaymentTypeFactory PaymentTypeFactory
        {
            get { return _PaymentTypeFactory; }
        }
        public static ICampaignTrackingFactory CampaignTrackingFactory
        {
            get { return _CampaignTrackingFactory; }
        }
        public static IMobilePropertiesFactory MobilePropertiesFactory
        {
            get { return _MobilePropertiesFactory; }
        }
        public static ICategoryFactory CategoryFactory
        {
            get { return _CategoryFactory; }
        }
        public static IDiscountRuleFactory DiscountRuleFactory
        {
            get { return _DiscountRuleFactory; }
        }
        public static IUserFactory UserFactory
        {
            get { return _UserFactory; }
        }
        /// <summary>
        /// The object behind this property is an InnerImageGalleryFactory, which also implements
        /// IInternalImageGalleryFactory.
        /// </summary>
        public static IImageGalleryFactory ImageGalleryFactory
        {
            get { return _ImageGalleryFactory; }
        }
        public static IOrderFactory OrderFactory
        {
            get { return _OrderFactory; }
        }
        public static IQuotationFactory QuotationFactory
        {
            get { return _QuotationFactory; }
        }
        /// <summary>
        /// InnerBundleItemsFactory also reads this property to create the product id of every
        /// bundled item it parses.
        /// </summary>
        public static IProductFactory ProductFactory
        {
            get { return _ProductFactory; }
        }
        public static ISalesRepFactory SalesRepFactory
        {
            get { return _SalesRepFactory; }
        }
        public static IOptionTypesFactory OptionTypesFactory
        {
            get { return _OptionTypesFactory; }
        }
        public static IOptionValuesFactory OptionValuesFactory
        {
            get { return _OptionValuesFactory; }
        }
        public static ILanguageFactory LanguageFactory
        {
            get { return _LanguageFactory; }
        }
        public static ICatalogAccessTypeFactory CatalogAccessTypeFactory
        {
            get { return _CatalogAccessTypeFactory; }
        }
        public static ICatalogAccessValueFactory CatalogAccessValueFactory
        {
            get { return _CatalogAccessValueFactory; }
        }

        /// <summary>
        /// These are the singletons behind the properties above. Being readonly, each keeps the
        /// instance created at type initialisation for as long as the type is loaded. A factory
        /// added here also needs a property, because the fields are private.
        /// </summary>
        private static readonly IShippingTypeFactory _ShippingTypeFactory = new InnerShippingTypeFactory();
        private static readonly IAdvancedTaxRateFactory _AdvancedTaxFactory = new InnerAdvancedTaxFactory();
        private static readonly IPaymentTypeFactory _PaymentTypeFactory = new InnerPaymentTypeFactory();
        private static readonly ICampaignTrackingFactory _CampaignTrackingFactory = new InnerCampaignTrackingFactory();
        private static readonly IMobilePropertiesFactory _MobilePropertiesFactory = new InnerMobilePropertiesFactory();
        private static readonly IProgressStateFactory _ProgressStateFactory = new InnerProgressStateFactory();
        private static readonly IImagesListFactory _ImagesListFactory = new InnerImagesListFactory();
        private static readonly IImagesListIdFactory _ImagesListIdFactory = new InnerImagesListIdFactory();
        private static readonly ITaxRateFactory _TaxRateFactory = new InnerTaxRateFactory();
        private static readonly ICategoryFactory _CategoryFactory = new InnerCategoryFactory();
        private static readonly IProductFactory _ProductFactory = new InnerProductFactory();
        private static readonly IOrderFactory _OrderFactory = new InnerOrderFactory();
        private static readonly IImageGalleryFactory _ImageGalleryFactory = new InnerImageGalleryFactory();
        private static readonly IUserFactory _UserFactory = new InnerUserFactory();
        private static readonly ISalesRepFactory _SalesRepFactory = new InnerSalesRepFactory();
        private static readonly IOptionTypesFactory _OptionTypesFactory = new InnerOptionTypesFactory();
        private static readonly IOptionValuesFactory _OptionValuesFactory = new InnerOptionValuesFactory();
        private static readonly ILanguageFactory _LanguageFactory = new InnerLanguageFactory();
        private static readonly IOrderProgressStateLogFactory _OrderProgressStateLogFactory = new InnerOrderProgressStateLogFactory();
        private static readonly IOrderLogisticsServiceProviderFactory _OrderLogisticsServiceProviderFactory = new InnerOrderLogisticsServiceProviderFactory();
        private static readonly IProductAttributesFactory _ProductAttributesFactory = new InnerProductAttributesFactory();
        private static readonly IOrderProgressStateLogsFactory _OrderProgressStateLogListFactory = new InnerOrderProgressStateLogListFactory();
        private static readonly IOrderProgressStateHistoryFactory _OrderProgressStateHistoryFactory = new InnerOrderProgressStateHistoryFactory();
        private static readonly IRelatedProductsFactory _InnerRelatedProductsFactory = new InnerRelatedProductsFactory();
        private static readonly IBrandFactory _InnerBrandFactory = new InnerBrandFactory();
        private static readonly IProductWebBlockFactory _InnerProductWebBlockFactory = new InnerProductWebBlockFactory();
        private static readonly IProductOptionLayoutFactory _InnerProductOptionLayoutFactory = new InnerProductOptionLayoutFactory();
        private static readonly ICharacteristicFactory _InnerCharacteristicFactory = new InnerCharacteristicFactory();
        private static readonly ICharacteristicIdFactory _InnerCharacteristicIdFactory = new InnerCharacteristicIdFactory();
        private static readonly IQuotationFactory _QuotationFactory = new InnerQuotationFactory();
        private static readonly IProductRemoteURLFactory _InnerProductRemoteURLFactory = new InnerProductRemoteURLFactory();
        private static readonly IBundleItemsFactory _InnerBundleItemsFactory = new InnerBundleItemsFactory();
        private static readonly IDiscountRuleFactory _DiscountRuleFactory = new InnerDiscountRuleFactory();
        private static readonly IProductPackagingFactory _ProductPackagingFactory = new InnerProductPackagingFactory();
        private static readonly ILinkedProductsFactory _InnerLinkedProductsFactory = new InnerLinkedProductsFactory();
        private static readonly ICatalogAccessTypeFactory _CatalogAccessTypeFactory = new InnerCatalogAccessTypeFactory();
        private static readonly ICatalogAccessValueFactory _CatalogAccessValueFactory = new InnerCatalogAccessValueFactory();
        private static readonly IDataPlugInfosFactory _DataPlugInfosFactory = new InnerDataPlugInfosFactory();
        private static readonly IEmailQueueFactory _EmailQueueFactory = new InnerEmailQueueFactory();
        /// <summary>
        /// Builds bundles and bundled items. It also parses bundle text in two forms:
        /// BundledItemEntityFormat yields integer quantities and BundledItemV2EntityFormat yields
        /// double quantities.
        /// </summary>
        private sealed class InnerBundleItemsFactory : AbstractEntityFactory<IBundleEntity>, IBundleItemsFactory
        {
            public IBundleEntity NewBundleEntity()
            {
                return new BundleEntity();
            }

            public IBundleV2Entity NewBundleV2Entity()
            {
                return new BundleV2Entity();
            }

            /// <summary>
            /// Pairs a product id with an integer quantity; BundledItemEntityFormat calls it once
            /// per parsed item.
            /// </summary>
            public IBundledItemEntity NewBundledItemEntity(IProductIdEntity productId, int quantity)
            {
                return new BundledItemEntity(productId, quantity);
            }

            /// <summary>
            /// Double-quantity counterpart, called by BundledItemV2EntityFormat.
            /// </summary>
            public IBundledItemV2Entity NewBundledItemV2Entity(IProductIdEntity productId, double quantity)
            {
                return new BundledItemV2Entity(productId, quantity);
            }

            /// <summary>
            /// Parses text such as "[15]=1{Color=Red,Size=L};A=2" (assignment '=', item ';', option
            /// ',') into bundled items, returned in text order. An item may hold a bracketed OxId,
            /// a SKU, the assignment separator, a quantity and a braced option block. The first
            /// invalid item ends the parse with an invalid-data result, built from
            /// SR.BundleItemInvalidFormat and the matched text, and drops items parsed before it.
            /// Input with no assignment separator gives an OK result holding an empty array.
            /// </summary>
            public IDataResult<IBundledItemEntity[]> BundledItemEntityFormat(string strBundledItemEntity, string assignementSeparator, string itemSeparator, string optionSeparator)
            {
                const string sepTemp = "♂";
                // With '=' and ';' the item pattern reads
                // (\[(\d*)\])?([^=]*)\=(\d*)(\{[^;]*\})?\;?. Group 2 is the OxId digits, 3 the
                // SKU, 4 the quantity digits and 5 the braced options; the doubled braces are
                // string.Format escapes for literal braces. Each separator is placed in a
                // character class and after a backslash, so the pattern suits a single character.
                // A letter whose backslash form is a regex escape, such as d, changes the
                // pattern's meaning.
                var regBundledItemFormat = string.Format(@"(\[(\d*)\])?([^{0}]*)\{0}(\d*)(\{{[^{1}]*\}})?\{1}?", assignementSeparator, itemSeparator);
                // With '=' and ',' the option pattern reads \{?(\[(\d*)\])?([^=]*)\=([^,^}]*)\,?.
                // It allows an optional leading brace; group 2 is an option-type OxId, 3 the type
                // name and 4 the value code, which stops at ',', '^' or '}'.
                var regOptionFormat = string.Format(@"\{{?(\[(\d*)\])?([^{0}]*)\{0}([^{1}^}}]*)\{1}?", assignementSeparator, optionSeparator);
                Regex regBundled = new Regex(regBundledItemFormat);
                Regex regOption = new Regex(regOptionFormat);
                List<IBundledItemEntity> bundledList = new List<IBundledItemEntity>();

                // Every item separator is swapped for the sepTemp placeholder before matching, so
                // the item pattern meets no item separator. The placeholder lands at the start of
                // the next item's SKU group and is stripped below. Example: "A=2;B=3" becomes
                // "A=2♂B=3", which matches "A=2" and then "♂B=3"; the SKU "♂B" is cleaned to "B".
                strBundledItemEntity = STRUtils.StringReplace(strBundledItemEntity, itemSeparator, sepTemp, true);

                // Regex.Match scans forward, so any tail without another assignment separator is
                // skipped silently; "A=2;junk" yields one item.
                for (var mtchBundledItem = regBundled.Match(strBundledItemEntity); mtchBundledItem.Success; mtchBundledItem = mtchBundledItem.NextMatch())
                {
                    var strProductOxId = mtchBundledItem.Groups[2].Value;
                    // Removes the placeholder that the separator swap leaves in front of every SKU
                    // after the first.
                    var strProductSKU = STRUtils.StringReplaceIgnoreCase(mtchBundledItem.Groups[3].Value, sepTemp, "");
                    var strProductQuantity = mtchBundledItem.Groups[4].Value;
                    IProductIdEntity productId = ProductFactory.NewProductIdEntity();
                    // A numeric bracketed OxId takes priority over the SKU: "[15]X=1" sets OxId 15
                    // and leaves ItemSKU unset. Without an OxId the SKU is used, and with neither
                    // the whole parse fails on this item.
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(strProductOxId) && STRUtils.IsOnlyNumber(strProductOxId))
                    {
                        productId.OxId = STRUtils.StrToInt(strProductOxId);
                    }
                    else if (!STRUtils.IsNullOrEmptyOrWhiteSpace(strProductSKU))
                    {
                        productId.ItemSKU = strProductSKU;
                    }
                    else
                    {
                        return ResultServiceHelper.NewDataResultEmptyError_InvalidData<IBundledItemEntity[]>(STRUtils.Format(SR.BundleItemInvalidFormat, mtchBundledItem.Value));
                    }

                    // Group 5 succeeds only when a braced block directly follows the quantity
                    // digits; its options are then read in order with the option pattern.
                    if (mtchBundledItem.Groups[5].Success)
                    {
                        var mtchOption = regOption.Match(mtchBundledItem.Groups[5].Value);
                        // indexOption maps the n-th option match to OptionTypesN and
                        // OptionValuesN. "{Color=Red,Size=L}" fills slot 1 with Color/Red and slot
                        // 2 with Size/L; a fourth or later option reaches the default branch and
                        // is dropped.
                        var indexOption = 1;
                        while (mtchOption.Success)
                        {
                            // strProductOxId is reused for the option-type id. The product's own
                            // id was applied above, so this reassignment does not change it.
                            strProductOxId = mtchOption.Groups[2].Value;
                            var strProductOTypeSysName = mtchOption.Groups[3].Value;
                            var strProductOValueCode = mtchOption.Groups[4].Value;

                            switch (indexOption)
                            {
                                case 1:
                                    // A blank option-type id becomes null. Converting the StrToInt
                                    // result with "as" to int? gives both branches of the
                                    // conditional the type int?. The type's Name is set to the
                                    // same text as its SystemName.
                                    productId.OptionTypes1.OxId = (STRUtils.IsNullOrEmptyOrWhiteSpace(strProductOxId) ? null : STRUtils.StrToInt(strProductOxId) as System.Nullable<int>);
                                    productId.OptionTypes1.SystemName = productId.OptionTypes1.Name = strProductOTypeSysName;
                                    productId.OptionValues1.Code = strProductOValueCode;
                                    break;
                                case 2:
                                    productId.OptionTypes2.OxId = (STRUtils.IsNullOrEmptyOrWhiteSpace(strProductOxId) ? null : STRUtils.StrToInt(strProductOxId) as System.Nullable<int>);
                                    productId.OptionTypes2.SystemName = productId.OptionTypes2.Name = strProductOTypeSysName;
                                    productId.OptionValues2.Code = strProductOValueCode;
                                    break;
                                case 3:
                                    productId.OptionTypes3.OxId = (STRUtils.IsNullOrEmptyOrWhiteSpace(strProductOxId) ? null : STRUtils.StrToInt(strProductOxId) as System.Nullable<int>);
                                    productId.OptionTypes3.SystemName = productId.OptionTypes3.Name = strProductOTypeSysName;
                                    productId.OptionValues3.Code = strProductOValueCode;
                                    break;
                                default:
                                    break;
                            }
                            indexOption++;
                            mtchOption = mtchOption.NextMatch();
                        }
                    }

                    // The quantity is checked only after the options are read. "A={Color=Red}"
                    // therefore still fails here, with the same message as a missing id.
                    if (STRUtils.IsNullOrEmptyOrWhiteSpace(strProductQuantity))
                    {
                        return ResultServiceHelper.NewDataResultEmptyError_InvalidData<IBundledItemEntity[]>(STRUtils.Format(SR.BundleItemInvalidFormat, mtchBundledItem.Value));
                    }

                    // Group 4 holds digits only, so StrToInt receives a digit string. The item is
                    // appended in text order.
                    var bundledEntity = NewBundledItemEntity(productId, STRUtils.StrToInt(strProductQuantity));
                    bundledList.Add(bundledEntity);
                }

                // Wraps the items in an OK result; the array is empty when nothing matched.
                return ResultServiceHelper.NewDataResultOk(bundledList.ToArray());
            }

            /// <summary>
            /// Uses the same grammar and result rules as BundledItemEntityFormat, but skips the
            /// placeholder swap and produces double quantities. Here the optional trailing item
            /// separator in the pattern consumes ';', so the next match starts at the next item:
            /// "A=2;B=3" matches "A=2;" and then "B=3".
            /// </summary>
            public IDataResult<IBundledItemV2Entity[]> BundledItemV2EntityFormat(string strBundledItemEntity, string assignementSeparator, string itemSeparator, string optionSeparator)
            {
                var regBundledItemFormat = string.Format(@"(\[(\d*)\])?([^{0}]*)\{0}(\d*)(\{{[^{1}]*\}})?\{1}?", assignementSeparator, itemSeparator);
                var regOptionFormat = string.Format(@"\{{?(\[(\d*)\])?([^{0}]*)\{0}([^{1}^}}]*)\{1}?", assignementSeparator, optionSeparator);
                Regex regBundled = new Regex(regBundledItemFormat);
                Regex regOption = new Regex(regOptionFormat);

                List<IBundledItemV2Entity> bundledList = new List<IBundledItemV2Entity>();
                for (var mtchBundledItem = regBundled.Match(strBundledItemEntity); mtchBundledItem.Success; mtchBundledItem = mtchBundledItem.NextMatch())
                {
                    var strProductOxId = mtchBundledItem.Groups[2].Value;
                    // Any item separator left inside the SKU text is removed, ignoring case,
                    // before the SKU is used.
                    var strProductSKU = STRUtils.StringReplaceIgnoreCase(mtchBundledItem.Groups[3].Value, itemSeparator, "");
                    var strProductQuantity = mtchBundledItem.Groups[4].Value;
                    IProductIdEntity productId = ProductFactory.NewProductIdEntity();
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(strProductOxId) && STRUtils.IsOnlyNumber(strProductOxId))
                    {
                        productId.OxId = STRUtils.StrToInt(strProductOxId);
                    }
                    else if (!STRUtils.IsNullOrEmptyOrWhiteSpace(strProductSKU))
                    {
                        productId.ItemSKU = strProductSKU;
                    }
                    else
                    {
                        return ResultServiceHelper.NewDataResultEmptyError_InvalidData<IBundledItemV2Entity[]>(STRUtils.Format(SR.BundleItemInvalidFormat, mtchBundledItem.Value));
                    }

                    if (mtchBundledItem.Groups[5].Success)
                    {
                        var mtchOption = regOption.Match(mtchBundledItem.Groups[5].Value);
                        var indexOption = 1;
                        while (mtchOption.Success)
                        {
                            strProductOxId = mtchOption.Groups[2].Value;
                            var strProductOTypeSysName = mtchOption.Groups[3].Value;
                            var strProductOValueCode = mtchOption.Groups[4].Value;

                            switch (indexOption)
                            {
                                case 1:
                                    productId.OptionTypes1.OxId = (STRUtils.IsNullOrEmptyOrWhiteSpace(strProductOxId) ? null : STRUtils.StrToInt(strProductOxId) as System.Nullable<int>);
                                    productId.OptionTypes1.SystemName = productId.OptionTypes1.Name = strProductOTypeSysName;
                                    productId.OptionValues1.Code = strProductOValueCode;
                                    break;
                                case 2:
                                    productId.OptionTypes2.OxId = (STRUtils.IsNullOrEmptyOrWhiteSpace(strProductOxId) ? null : STRUtils.StrToInt(strProductOxId) as System.Nullable<int>);
                                    productId.OptionTypes2.SystemName = productId.OptionTypes2.Name = strProductOTypeSysName;
                                    productId.OptionValues2.Code = strProductOValueCode;
                                    break;
                                case 3:
                                    productId.OptionTypes3.OxId = (STRUtils.IsNullOrEmptyOrWhiteSpace(strProductOxId) ? null : STRUtils.StrToInt(strProductOxId) as System.Nullable<int>);
                                    productId.OptionTypes3.SystemName = productId.OptionTypes3.Name = strProductOTypeSysName;
                                    productId.OptionValues3.Code = strProductOValueCode;
                                    break;
                                default:
                                    break;
                            }
                            indexOption++;
                            mtchOption = mtchOption.NextMatch();
                        }
                    }

                    if (STRUtils.IsNullOrEmptyOrWhiteSpace(strProductQuantity))
                    {
                        return ResultServiceHelper.NewDataResultEmptyError_InvalidData<IBundledItemV2Entity[]>(STRUtils.Format(SR.BundleItemInvalidFormat, mtchBundledItem.Value));
                    }

                    IBundledItemV2Entity bundledEntity;
                    // The try covers both the double conversion and the entity creation. Any
                    // exception from either becomes the same invalid-data result instead of
                    // propagating.
                    try
                    {
                        var qty = STRUtils.StrToDouble(strProductQuantity);
                        bundledEntity = NewBundledItemV2Entity(productId, qty);
                    }
                    catch
                    {
                        return ResultServiceHelper.NewDataResultEmptyError_InvalidData<IBundledItemV2Entity[]>(STRUtils.Format(SR.BundleItemInvalidFormat, mtchBundledItem.Value));
                    }
                    bundledList.Add(bundledEntity);
                }
                return ResultServiceHelper.NewDataResultOk(bundledList.ToArray());
            }
        }
        /// <summary>
        /// Creates packaging items in integer- and double-quantity forms, packaging containers in
        /// V1 and V2 forms, per-price entities and per-user price entities. The item creators pass
        /// SKU, quantity, name, optional price and optional flag straight to the constructors.
        /// </summary>
        private sealed class InnerProductPackagingFactory : AbstractEntityFactory<IBundleEntity>, IProductPackagingFactory
        {
            public IProductPackagingItemEntity NewProductPackagingItemEntity(
                string itemSKU, int quantity, string name, System.Nullable<double> price, System.Nullable<bool> optional)
            {
                return new ProductPackagingItemEntity(itemSKU, quantity, name, price, optional);
            }
            public IProductPackagingItemV2Entity NewProductPackagingItemV2Entity(
                string itemSKU, double quantity, string name, System.Nullable<double> price, System.Nullable<bool> optional)
            {
                return new ProductPackagingItemV2Entity(itemSKU, quantity, name, price, optional);
            }
            public IProductPackagingEntity NewProductPackagingEntity()
            {
                return new ProductPackagingEntity();
            }
            public IProductPackagingV2Entity NewProductPackagingV2Entity()
            {
                return new ProductPackagingV2Entity();
            }
            public IProductPackagingPerPriceEntity NewProductPackagingPerPriceEntity()
            {
                return new ProductPackagingPerPriceEntity();
            }
            public IProductUserPricePerPackagingEntity NewProductUserPricePerPackagingEntity()
            {
                return new ProductUserPricePerPackagingEntity();
            }
            public IProductUserPricePerPackagingV2Entity NewProductUserPricePerPackagingV2Entity()
            {
                return new ProductUserPricePerPackagingV2Entity();
            }
            public IProductPackagingOptionsEntity NewProductPackagingOptionsEntity()
            {
                return new ProductPackagingOptionsEntity();
            }
            public IProductUserIdEntity NewProductUserIdEntity()
            {
                return new ProductUserIdEntity();
            }
        }
        /// <summary>
        /// Returns the plural ids container or a single characteristic id.
        /// InnerCharacteristicFactory has both methods too and builds the same concrete types.
        /// </summary>
        private sealed class InnerCharacteristicIdFactory : AbstractEntityFactory<ICharacteristicsIdEntity>, ICharacteristicIdFactory
        {
            public ICharacteristicsIdEntity NewCharacteristicsIdEntity()
            {
                return new CharacteristicsIdEntity();
            }

            public ICharacteristicIdEntity NewCharacteristicIdEntity()
            {
                return new CharacteristicIdEntity();
            }
        }
        /// <summary>
        /// Builds characteristic entities and parses characteristic text. In that text a name is
        /// followed by the name-value separator and its values, the values are joined by the value
        /// separator, and the characteristics are joined by their own separator. A bracketed part
        /// such as "Color[col]" supplies a system name or value code.
        /// </summary>
        private sealed class InnerCharacteristicFactory : AbstractEntityFactory<ICharacteristicsEntity>, ICharacteristicFactory
        {
            /// <summary>
            /// Matches one '[' or ']'. It is used to detect brackets and, through Regex.Split, to
            /// cut text at them.
            /// </summary>
            private const string RegSysName = @"[\[\]]";

            /// <summary>
            /// Built once per factory instance; this factory is a singleton, so every call uses the
            /// same Regex.
            /// </summary>
            private Regex _RegEx = new Regex(RegSysName);
            public ICharacteristicsEntity NewCharacteristicsEntity()
            {
                return new CharacteristicsEntity();
            }
            public ICharacteristicsIdEntity NewCharacteristicsIdEntity()
            {
                return new CharacteristicsIdEntity();
            }
            /// <summary>
            /// Copies only OxId and ItemSKU from the product identifier; a null identifProduct
            /// throws NullReferenceException.
            /// </summary>
            public ICharacteristicsEntity NewCharacteristicsEntity(IProductIdentifEntity identifProduct)
            {
                return new CharacteristicsEntity
                {
                    OxId = identifProduct.OxId,
                    ItemSKU = identifProduct.ItemSKU,
                };
            }
            public ICharacteristicEntity NewCharacteristicEntity()
            {
                return new CharacteristicEntity();
            }
            public ICharacteristicIdEntity NewCharacteristicIdEntity()
            {
                return new CharacteristicIdEntity();
            }
            /// <summary>
            /// Sets all five properties through an object initializer. CharacteristicEntityFormat
            /// passes its default-marker flag here as supportAllLanguages.
            /// </summary>
            public ICharacteristicEntity NewCharacteristicEntity(string name, string sysName, string[] values, string[] valueCodes, System.Nullable<bool> supportAllLanguages)
            {
                return new CharacteristicEntity
                {
                    Name = name,
                    SysName = sysName,
                    Values = values,
                    ValueCodes = valueCodes,
                    SupportAllLanguages = supportAllLanguages
                };
            }
            /// <summary>
            /// Returns the text inside the last bracket pair. Regex.Split at every bracket puts
            /// that text second from the end: "Color[col]" splits into Color, col and an empty
            /// tail, giving "col", and "A[x][y]" gives "y". It returns null when
            /// STRUtils.IsNullOrEmpty rejects the input, when there is no bracket, or when the
            /// split gives fewer than three parts, as with "Color[".
            /// </summary>
            internal string GetSysName(string sourceString)
            {
                if (!STRUtils.IsNullOrEmpty(sourceString))
                {
                    MatchCollection _Match = _RegEx.Matches(sourceString);
                    if (_Match.Count != 0)
                    {
                        String[] _Values = Regex.Split(sourceString, RegSysName);
                        if (_Values.Length < 3)
                            return null;
                        return _Values[_Values.Length - 2];
                    }
                }
                return null;
            }
            /// <summary>
            /// Returns the name part of bracketed text. With more than three split parts and a
            /// non-blank valueCode found in the text, only "[valueCode]" is removed: "Red[r][x]"
            /// with code "x" gives "Red[r]". Otherwise the text before the first bracket is
            /// returned, so "Red[r]" gives "Red" and "[r]" gives an empty string. Text without
            /// brackets returns null.
            /// </summary>
            internal string GetName(string sourceString, string valueCode)
            {
                if (!STRUtils.IsNullOrEmpty(sourceString))
                {
                    MatchCollection _Match = _RegEx.Matches(sourceString);
                    if (_Match.Count != 0)
                    {
                        String[] _Values = Regex.Split(sourceString, RegSysName);
                        if (_Values.Length > 3 && !STRUtils.IsNullOrEmptyOrWhiteSpace(valueCode) && STRUtils.Contains(sourceString, valueCode))
                        {
                            return STRUtils.StringReplace(sourceString, "[" + valueCode + "]", "", true);
                        }
                        else
                            return _Values[0];
                    }
                }
                return null;
            }
            /// <summary>
            /// Splits the text into characteristics on sepCharacteristic, dropping empty pieces,
            /// then splits each piece on sepNameValue. With ':', '|' and ';',
            /// "Color[col]:Red[r]|Blue" yields Name "Color", SysName "col", Values Red and Blue,
            /// and ValueCodes r. It returns null when CollectionUtils.IsElementArray rejects the
            /// split or when a malformed piece comes before any valid one. Malformed pieces after a
            /// valid one are skipped.
            /// </summary>
            public ICharacteristicEntity[] CharacteristicEntityFormat(string strCharacteristicEntity, string sepNameValue, string sepValue, string sepCharacteristic)
            {
                string[] strTableCharacteristics = STRUtils.StringToArrayString(strCharacteristicEntity, sepCharacteristic, StringSplitOptions.RemoveEmptyEntries);
                if (CollectionUtils.IsElementArray(strTableCharacteristics))
                {
                    List<ICharacteristicEntity> _cl = new List<ICharacteristicEntity>();
                    foreach (String strTableFields in strTableCharacteristics)
                    {
                        String[] strFields = STRUtils.StringToArrayString(strTableFields, sepNameValue);
                        // Only a piece that splits into exactly two fields, a name and its values,
                        // is parsed.
                        if (strFields.Length == 2)
                        {
                            // The system name is read before the default marker is stripped below.
                            // The marker sits outside the brackets, so "Color[col]>>>***<<<" still
                            // yields "col".
                            String sysName = GetSysName(strFields[0]);
                            String[] _ValuesTab = STRUtils.StringToArrayString(strFields[1], sepValue, StringSplitOptions.RemoveEmptyEntries);
                            List<String> valueCodes = new List<String>();

                            // i tracks the position of value in _ValuesTab, and every branch below
                            // advances it, so each rewrite lands on the element being visited.
                            // Replacing array elements inside foreach does not break the
                            // enumeration.
                            int i = 0;
                            foreach (var value in _ValuesTab)
                            {
                                // Only values that carry a code add to valueCodes, so the list can
                                // be shorter than the values and is not aligned with them by
                                // index.
                                var tmp = GetSysName(value);
                                if (!STRUtils.IsNullOrEmpty(tmp))
                                {
                                    valueCodes.Add(tmp);
                                }
                                var valueName = GetName(value, tmp);
                                if (!STRUtils.IsNullOrEmpty(valueName))
                                {
                                    _ValuesTab.SetValue(valueName, i++);
                                }
                                else if (!STRUtils.IsNullOrEmpty(tmp))
                                {
                                    // A value that is only a code, such as "[r]", has an empty
                                    // name, so its slot becomes null while the code "r" stays in
                                    // valueCodes.
                                    _ValuesTab.SetValue(null, i++);
                                }
                                else
                                {
                                    i++;
                                }
                            }

                            Boolean defaultCharacteristic = false;

                            // Gestion du Caractéristique par défaut
                            if (!STRUtils.IsNullOrEmpty(strFields[0]))
                            {
                                // The literal marker flags the default characteristic. It can
                                // appear anywhere in the name field and is removed, ignoring case,
                                // before the name is derived.
                                defaultCharacteristic = STRUtils.Contains(strFields[0], @">>>***<<<");

                                if (defaultCharacteristic)
                                    strFields[0] = STRUtils.StringReplaceIgnoreCase(strFields[0], @">>>***<<<", "");
                            }

                            // A bracketed field keeps the text before its first bracket. A
                            // code-only field such as "[col]" ends with a null name and SysName
                            // "col". An unbracketed field keeps its whole text, because GetName
                            // returns null and sysName is null as well.
                            var charName = GetName(strFields[0], null);
                            if (!STRUtils.IsNullOrEmpty(charName))
                            {
                                strFields[0] = charName;
                            }
                            else if (!STRUtils.IsNullOrEmpty(sysName))
                            {
                                strFields[0] = null;
                            }
                            _cl.Add(NewCharacteristicEntity(strFields[0], sysName, _ValuesTab, valueCodes.ToArray(), defaultCharacteristic));
                        }
                        else
                            if (_cl.Count == 0)
                                return null;
                    }
                    return _cl.ToArray();
                }
                return null;
            }
            /// <summary>
            /// Wraps the parsed array in a new CharacteristicsEntity. A null parse result passes
            /// through as null, so callers test for null rather than for an empty container.
            /// </summary>
            public ICharacteristicsEntity CharacteristicsEntityFormat(string strCharacteristicEntity, string sepNameValue, string sepValue, string sepCharacteristic)
            {
                var characteristics = CharacteristicEntityFormat(strCharacteristicEntity, sepNameValue, sepValue, sepCharacteristic);
                if (characteristics != null)
                {
                    ICharacteristicsEntity result = NewCharacteristicsEntity();
                    result.Characteristics = characteristics;
                    return result;
                }
                return null;
            }
        }
        private sealed class InnerProductOptionLayoutFactory : AbstractEntityFactory<IProductOptionLayoutEntity>, IProductOptionLayoutFactory
        {
            public IProductOptionLayoutEntity NewProductOptionLayoutEntity()
            {
                return new ProductOptionLayoutEntity();
            }
        }
        private sealed class InnerProductWebBlockFactory : AbstractEntityFactory<IProductWebBlockEntity>, IProductWebBlockFactory
        {
            public IProductWebBlockEntity NewProductWebBlockEntity()
            {
                return new ProductWebBlockEntity();
            }
        }
        private sealed class InnerProductRemoteURLFactory : AbstractEntityFactory<IProductRemoteURLEntity>, IProductRemoteURLFactory
        {
            public IProductRemoteURLEntity NewProductRemoteURLEntity()
            {
                return new ProductRemoteURLEntity();
            }
        }
        private sealed class InnerBrandFactory : AbstractEntityFactory<IBrandEntity>, IBrandFactory
        {
            public IBrandEntity NewBrandEntity()
            {
                return new BrandEntity();
            }
        }
        private sealed class InnerRelatedProductsFactory : AbstractEntityFactory<IRelatedProductEntity>, IRelatedProductsFactory
        {
            public IRelatedProductEntity NewRelatedProductEntity()
            {
                return new RelatedProductEntity();
            }
        }
        private sealed class InnerLinkedProductsFactory : AbstractEntityFactory<ILinkedProductEntity>, ILinkedProductsFactory
        {
            public ILinkedProductEntity NewLinkedProductEntity()
            {
                return new LinkedProductEntity();
            }
            public ILinkedProductV2Entity NewLinkedProductV2Entity()
            {
                return new LinkedProductV2Entity();
            }
        }
        private sealed class InnerOrderProgressStateLogListFactory : AbstractEntityFactory<IOrderProgressStateLogEntity>, IOrderProgressStateLogsFactory
        {
            public IOrderProgressStateLogsEntity NewOrderProgressStateLogListEntity()
            {
                return new OrderProgressStateLogsEntity();
            }
        }
        private sealed class InnerOrderProgressStateHistoryFactory : AbstractEntityFactory<IOrderProgressStateLogEntity>, IOrderProgressStateHistoryFactory
        {
            public IOrderProgressStateHistoryEntity NewOrderProgressStateHistoryEntity()
            {
                return new OrderProgressStateHistoryEntity();
            }
        }
        /// <summary>
        /// Creates attribute containers, single attributes, text attributes and multi-value
        /// attributes.
        /// </summary>
        private sealed class InnerProductAttributesFactory : AbstractEntityFactory<IProductAttributesEntity>, IProductAttributesFactory
        {
            public IProductAttributesEntity NewProductAttributesEntity()
            {
                return new ProductAttributesEntity();
            }

            public IAttribute NewProductAttributeEntity()
            {
                return new Attribute();
            }
            /// <summary>
            /// constructAll is passed straight to the Attribute constructor, which decides what it
            /// builds.
            /// </summary>
            public IAttribute NewProductAttributeEntity(bool constructAll)
            {
                return new Attribute(constructAll);
            }

            public IProductAttributeTextEntity NewProductAttributeTextEntity()
            {
                return new ProductAttributeTextEntity();
            }

            public IProductMultipleAttributeEntity NewProductMultipleAttributeEntity()
            {
                return new ProductMultipleAttributeEntity();
            }

            /// <summary>
            /// Starts from an empty multi-value entity and adds each item in enumeration order
            /// through Add. A null sequence gives an empty entity; null elements are passed to Add
            /// unchanged.
            /// </summary>
            public IProductMultipleAttributeEntity NewProductMultipleAttributeEntity(IEnumerable<IAttribute> items)
            {
                var ret = NewProductMultipleAttributeEntity();
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        ret.Add(item);
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// Builds the data-plug info entity and its online variant, each new on every call.
        /// </summary>
        private sealed class InnerDataPlugInfosFactory : AbstractEntityFactory<IDataPlugInfosEntity>, IDataPlugInfosFactory
        {
            public IDataPlugInfosEntity NewDataPlugInfosEntity()
            {
                return new DataPlugInfosEntity();
            }

            public IDataPlugOnlineInfosEntity NewDataPlugOnlineInfosEntity()
            {
                return new DataPlugOnlineInfosEntity();
            }
        }   
        /// <summary>
        /// Returns one new email-queue entity per call; the shared factory instance is
        /// _EmailQueueFactory.
        /// </summary>
        private sealed class InnerEmailQueueFactory : AbstractEntityFactory<IEmailQueueEntity>, IEmailQueueFactory
        {
             public IEmailQueueEntity NewEmailQueueEntity()
            {
                return new EmailQueueEntity();
            }
        }
}
}
