/*
 * Supplies internal helpers for the application services. CheckQtyDecimals rejects fractional
 * quantities when the admin service reports decimal quantities disabled;
 * CheckForInternetConnection probes a fixed web address; and a set of factory methods each return
 * a new CRUD service object. The decimal-quantity setting is fetched once through
 * ProxyAdminServices and then kept in a static field for the rest of the process.
 * ViewEventsService looks up an IViewEventsService through the current app domain's proxy service
 * provider.
 */
using System.Net;
using Ox.Sys.OxServices.Helpers;
using Ox.WinCRUDServices.Helpers;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Contract;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Services;
using Ox.ProxyApplicationServices.Services;

namespace Ox.WinApplicationServices.Helpers
{
    static class InnerServicesHelper
    {
        /// <summary>
        /// Cache for the decimal-quantity setting; null means not fetched yet. Once set it is never
        /// reset, so a change made in the admin settings is not seen until the process restarts.
        /// </summary>
        private static bool? _IsDecimalQtyEnabled = null;
        /// <summary>
        /// Queries the admin service only on the first call; later calls return the cached value
        /// and ignore their identity argument, so whichever identity asks first decides the value
        /// for every caller. Data equal to 1 gives true and any other value gives false, so after
        /// the first call the result always has a value.
        /// </summary>
        private static bool? IsDecimalQtyEnabled(IWSIdentity identity)
        {
            if (!_IsDecimalQtyEnabled.HasValue)
                using (ProxyAdminServices adminServices = new ProxyAdminServices())
                    _IsDecimalQtyEnabled = (adminServices.IsDecimalQtyEnabled(identity).Data == 1);
            return _IsDecimalQtyEnabled;
        }
        /// <summary>
        /// Returns OK for a null quantity or a whole number, and an invalid-data error only when
        /// the quantity has a fractional part and decimal quantities are disabled. Example: 3.0
        /// converts to 3 and passes; 2.5 converts to 2 (Convert rounds half to even), differs from
        /// 2.5, and is rejected if the setting is off.
        /// </summary>
        internal static Sys.OxServices.Contracts.IResult CheckQtyDecimals(IWSIdentity identity, string itemSKU, double? quantity,string errorMessage)
        {
            if (quantity != null)
            {
                // Convert.ToInt32 throws OverflowException for NaN or for values outside the int
                // range, so such quantities raise an exception instead of returning an error
                // result.
                if (System.Convert.ToInt32(quantity) != quantity)
                    if (IsDecimalQtyEnabled(identity) == false) return ResultServiceHelper.NewDataResultEmptyError_InvalidData<int>(IxdeNia.Sys.Utils.STRUtils.Format(errorMessage, itemSKU, quantity));
            }
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Returns true if a read stream to a fixed public web address opens, and false on any
        /// exception. The stream is closed at once without reading, and the call blocks until the
        /// request succeeds or fails.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Each factory below builds a fresh service object on every call; nothing is cached or
        /// shared, so each caller manages the lifetime of the object it gets.
        /// </summary>
        public static WinCRUDServices.Services.ProductCRUDService ProductCRUDService()
        {
            return new WinCRUDServices.Services.ProductCRUDService();
        }
        public static WinCRUDServices.Services.ProductExtCRUDService ProductExtCRUDService()
        {
            return new WinCRUDServices.Services.ProductExtCRUDService();
        }
        public static WinCRUDServices.Services.UserCRUDService UserCRUDService()
        {
            return new WinCRUDServices.Services.UserCRUDService();
        }

        public static ImageGalleryCRUDServices ImageGalleryCRUDServices()
        {
            return new ImageGalleryCRUDServices();
        }

        public static WinCRUDServices.Services.OrderCRUDService OrderCRUDService()
        {
            return new WinCRUDServices.Services.OrderCRUDService();
        }

        public static QuotationCRUDService QuotationCRUDService()
        {
            return new QuotationCRUDService();
        }
        public static QuotationDetailCRUDService QuotationDetailCRUDService()
        {
            return new QuotationDetailCRUDService();
        }
        public static QuotationTaxDetailCRUDService QuotationTaxDetailCRUDService()
        {
            return new QuotationTaxDetailCRUDService();
        }
        public static QuotationBundleDetailsCRUDService QuotationBundleDetailsCRUDService()
        {
            return new QuotationBundleDetailsCRUDService();
        }
        

        public static OrderProgressStatesHistoryCRUDService OrderProgressStatesHistoryCRUDService()
        {
            return new OrderProgressStatesHistoryCRUDService();
        }

        public static OrderDetailCRUDService OrderDetailCRUDService()
        {
            return new OrderDetailCRUDService();
        }

        public static OrderBundleDetailsCRUDService OrderBundleDetailsCRUDService()
        {
            return new OrderBundleDetailsCRUDService();
        }

        public static OrderTaxDetailCRUDService OrderTaxDetailCRUDService()
        {
            return new OrderTaxDetailCRUDService();
        }

        public static ShippingTypeCRUDService ShippingTypeCRUDService()
        {
            return new ShippingTypeCRUDService();
        }

        public static PaymentTypeCRUDService PaymentTypeCRUDService()
        {
            return new PaymentTypeCRUDService();
        }

        public static OrderSourceTypeCRUDService OrderSourceTypeCRUDService()
        {
            return new OrderSourceTypeCRUDService();
        }

        public static MappingCountryCRUDService MappingCountryCRUDService()
        {
            return new MappingCountryCRUDService();
        }

        public static MappingLanguageCRUDService MappingLanguageCRUDService()
        {
            return new MappingLanguageCRUDService();
        }

        public static MappingTitleCRUDService MappingTitleCRUDService()
        {
            return new MappingTitleCRUDService();
        }

        public static MappingPaymentMethodCRUDService MappingPaymentMethodCRUDService()
        {
            return new MappingPaymentMethodCRUDService();
        }

        public static DiscountRulesCRUDService DiscountRulesCRUDService()
        {
            return new DiscountRulesCRUDService();
        }

        public static UserAddressesCRUDService UserAddressesCRUDService()
        {
            return new UserAddressesCRUDService();
        }

        public static ProductPackagingCRUDService ProductPackagingCRUDService()
        {
            return new ProductPackagingCRUDService();
        }

        public static ProductLinkedItemCRUDService ProductLinkedItemCRUDService()
        {
            return new ProductLinkedItemCRUDService();
        }
        public static SalesRepCRUDService SalesRepCRUDService()
        {
            return new SalesRepCRUDService();
        }
        public static CatalogAccessRightsCRUDService CatalogAccessRightsCRUDService()
        {
            return new CatalogAccessRightsCRUDService();
        }
        public static ProductTaxClassesCRUDService ProductTaxClassesCRUDService()
        {
            return new ProductTaxClassesCRUDService();
        }
        public static UserTaxClassesCRUDService UserTaxClassesCRUDService()
        {
            return new UserTaxClassesCRUDService();
        }
        public static TaxRatesCRUDService TaxRatesCRUDService()
        {
            return new TaxRatesCRUDService();
        }
        public static TaxRulesCRUDService TaxRulesCRUDService()
        {
            return new TaxRulesCRUDService();
        }
        public static PaymentModelCRUDService PaymentModelCRUDService()
        {
            return new PaymentModelCRUDService();
        }
        /// <summary>
        /// Resolved on every get. The result is null if the identity app domain's root is not an
        /// IOxProxyServiceProvider, or if the provider returns something that is not an
        /// IViewEventsService. Unlike Misc.GetAppIDName, this lookup passes the identity app domain
        /// to GetService as a second argument.
        /// </summary>
        public static IViewEventsService ViewEventsService
        {
            get
            {
                IOxProxyServiceProvider p = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;
                if (p != null)
                {
                    var sp = p.GetServiceProvider();
                    return sp.GetService(typeof(IViewEventsService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IViewEventsService;
                }
                return null;
            }
        }
    }
}
