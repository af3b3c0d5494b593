/*
 * Collects service group names as const strings inside the nested WebServiceName class, reached as
 * WebServiceRef.WebServiceName.ProductServices and so on. For constant classes in this namespace
 * such as ProductServices, UserServices and QuotationV2Services, the group name equals the class
 * name, so nameof on that class yields the same string.
 */
using System;
using System.Security.Permissions;

namespace Ox.InternalConstants.WebServices
{
    /// <summary>
    /// SecurityAction.Assert with ReflectionPermissionFlag.MemberAccess declares, under .NET
    /// Framework code access security, that this type's code vouches for member-access reflection,
    /// so a stack walk for that permission stops here instead of checking callers; runtimes without
    /// code access security do not enforce it.
    /// </summary>
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    public static class WebServiceRef
    {
        /// <summary>
        /// The nested static class puts the names under one qualifier; because they are matched as
        /// whole strings, near-identical entries such as DiscountRuleService and
        /// DiscountRuleServices are two distinct keys.
        /// </summary>
        public static class WebServiceName
        {
            public const string ImageGalleryServices = "ImageGalleryServices";
            /// <summary>
            /// Some names end in Service rather than Services, such as this one,
            /// ProductAttributesService, ProductOptionLayoutService and DiscountRuleService, and
            /// the exact ending is part of the key.
            /// </summary>
            public const string AuthenticationService = "AuthenticationService";
            public const string OptionTypesServices = "OptionTypesServices";
            public const string OptionValuesServices = "OptionValuesServices";
            public const string OrderServices = "OrderServices";
            /// <summary>
            /// V2 names such as this one sit beside their base names as separate keys, matching the
            /// split between ProductServices and ProductV2Services in this namespace.
            /// </summary>
            public const string OrderV2Services = "OrderV2Services";
            public const string ProductAttributesService = "ProductAttributesService";
            public const string ProductCategoryServices = "ProductCategoryServices";
            public const string ProductServices = "ProductServices";
            public const string ProductV2Services = "ProductV2Services";
            public const string ProductWebBlockServices = "ProductWebBlockServices";
            public const string ProductOptionLayoutService = "ProductOptionLayoutService";
            public const string ProgressStateLogServices = "ProgressStateLogServices";
            public const string ProgressStateServices = "ProgressStateServices";
            public const string SalesRepServices = "SalesRepServices";
            public const string ShippingTypeServices = "ShippingTypeServices";
            public const string StatisticsServices = "StatisticsServices";
            public const string TaxRateServices = "TaxRateServices";
            public const string TokenServices = "TokenServices";
            public const string UserServices = "UserServices";
            public const string WebStatisticsServices = "WebStatisticsServices";
            public const string AccountIdentityServices = "AccountIdentityServices";
            public const string OrderTrackingServices = "OrderTrackingServices";
            public const string CampaignTrackingServices = "CampaignTrackingServices";
            public const string MobilePropertiesServices = "MobilePropertiesServices";
            public const string ModuleInfoServices = "ModuleInfoServices";
            public const string ProductCharacteristicServices = "ProductCharacteristicServices";
            public const string QuotationServices = "QuotationServices";
            public const string QuotationV2Services = "QuotationV2Services";
            public const string ProductRemoteURLServices = "ProductRemoteURLServices";
            public const string ProductBundleServices = "ProductBundleServices";
            public const string ProductBundleV2Services = "ProductBundleV2Services";
            public const string DiscountRuleService = "DiscountRuleService";
            public const string ProductPackagingServices = "ProductPackagingServices";
            public const string ProductPackagingV2Services = "ProductPackagingV2Services";
            public const string AdminServices = "AdminServices";
            public const string PaymentTypeServices = "PaymentTypeServices";
            public const string DiscountRuleServices = "DiscountRuleServices";
            public const string AdvancedTaxServices = "AdvancedTaxServices";
            public const string CatalogAccessTypeServices = "CatalogAccessTypeServices";
            public const string CatalogAccessValueServices = "CatalogAccessValueServices";
            public const string CategoryServices = "CategoryServices";
        }
    }
}
