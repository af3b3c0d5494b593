/*
 * Resolves the full address of each named proxy web service by joining a selectable server base
 * address with a fixed relative page path. A static constructor fills two synchronized tables: one
 * maps context keys to server base addresses, the other maps service-name keys to relative paths.
 * SetArgsContext or SetContext chooses the context and derives IsProd and the authentication page
 * address. It then probes the chosen server over HTTP and stores the outcome in Result. Url and
 * the listing methods only read the tables, so the server part of Url follows whichever context
 * was set last, or PROD before any.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Xml.XPath;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Network.HTTPTransport.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.Network.HTTPTransport;
using Ox.ProxyApplicationServices.Resources;

namespace Ox.ProxyApplicationServices.Configuration
{
    internal static class ContextUrl
    {
        #region Name of URL

        /// <summary>
        /// Keys into the service-path table; Url expects one of these, and initUrls pairs each with
        /// its matching relative path below.
        /// </summary>
        internal const string URL_Name_ImageGalleryServices = "URL_ImageGalleryServices";
        internal const string URL_Name_ImagesListServices = "URL_ImagesListServices";
        internal const string URL_Name_ProductServices = "URL_ProductServices";
        internal const string URL_Name_ProductV2Services = "URL_ProductV2Services";
        internal const string URL_Name_ProductAttributesService = "URL_ProductAttributeService";
        internal const string URL_Name_UserServices = "URL_UserServices";
        internal const string URL_Name_TokenService = "URL_TokenService";
        internal const string URL_Name_OrderServices = "URL_OrderServices";
        internal const string URL_Name_OrderV2Services = "URL_OrderV2Services";
        internal const string URL_Name_QuotationServices = "URL_QuotationServices";
        internal const string URL_Name_QuotationV2Services = "URL_QuotationV2Services";
        internal const string URL_Name_SalesRepServices = "URL_SalesRepServices";
        internal const string URL_Name_ShippingTypeServices = "URL_ShippingTypeServices";
        internal const string URL_Name_ProgressStateServices = "URL_ProgressStateSServices";
        internal const string URL_Name_TaxRateServices = "URL_TaxRateServices";
        internal const string URL_Name_ProductWebBlockServices = "URL_ProductWebBlockServices";
        internal const string URL_Name_AccountIdentityServices = "URL_AccountIdentityServices";
        internal const string URL_Name_ProductCharacteristicsService = "URL_ProductCharacteristicServices";
        internal const string URL_Name_ModuleInfoServices = "URL_ModuleInfoServices";
        internal const string URL_Name_ProductRemoteURLServices = "URL_ProductRemoteURLServices";
        internal const string URL_Name_ProductBundleServices = "URL_ProductBundleServices";
        internal const string URL_Name_ProductBundleV2Services = "URL_ProductBundleV2Services";
        internal const string URL_Name_DiscountRuleServices = "URL_DiscountRuleServices";
        internal const string URL_Name_ProductPackagingServices = "URL_ProductPackagingServices";
        internal const string URL_Name_ProductPackagingV2Services = "URL_ProductPackagingV2Services";
        internal const string URL_Name_AdminServices = "URL_AdminServices";
        internal const string URL_Name_CatalogAccessRightServices = "URL_CatalogAccessRightServices";
        internal const string URL_Name_OptionValuesServices = "URL_OptionValuesServices";
        internal const string URL_Name_AdvancedTaxServices = "URL_AdvancedTaxServices";
        internal const string URL_Name_CategoryServices = "URL_CategoryServices";

        #endregion

        #region The URL destination.

        /// <summary>
        /// Base addresses end with a slash and the relative paths below have none at the start, so
        /// Url can join them by plain concatenation.
        /// </summary>
        private const string URL_ServerName_SANDBOX = "https://webservices.shopplatform.example/WebServicesSandbox/";
        private const string URL_ServerName_WEBTEST = "http://websvcsandbox.shopplatform.example/webservices/";
        private const string URL_ServerName_PROD = "https://webservices.shopplatform.example/WebServices/";

        /// <summary>
        /// SetContext picks this when the context is neither production-like nor SANDBOX, which
        /// means WEBTEST or a URL or TESTURL address containing localhost; the value ends at
        /// AuthKey=, so a key must be appended to it.
        /// </summary>
        private const string CST_LOCAL_URL_AuthenticationASP = "http://localhost/antiquaire/login.asp?AuthKey=";
        /// <summary>
        /// Stays null until SetContext first runs.
        /// </summary>
        private static string _URL_AuthenticationASP;

        #endregion

        #region URL POST - Requests

        /// <summary>
        /// Relative paths appended to CurrentServerName by Url; each is registered in initUrls
        /// under its name key.
        /// </summary>
        private const string URL_ImageGalleryServices = "httpservices/ImageGalleryServices.aspx";
        private const string URL_ImagesListServices = "httpservices/ImagesListServices.aspx";
        private const string URL_ProductServices = "httpservices/ProductServices.aspx";
        private const string URL_ProductV2Services = "httpservices/ProductV2Services.aspx";
        private const string URL_UserServices = "httpservices/UserServices.aspx";
        private const string URL_TokenServices = "httpservices/TokenServices.aspx";
        private const string URL_OrderServices = "httpservices/OrderServices.aspx";
        private const string URL_OrderV2Services = "httpservices/OrderV2Services.aspx";
        private const string URL_QuotationServices = "httpservices/QuotationServices.aspx";
        private const string URL_QuotationV2Services = "httpservices/QuotationV2Services.aspx";
        private const string URL_SalesRepServices = "httpservices/SalesRepServices.aspx";
        private const string URL_ShippingTypeServices = "httpservices/ShippingTypeServices.aspx";
        private const string URL_ProgressStateServices = "httpservices/ProgressStateServices.aspx";
        private const string URL_TaxRateServices = "httpservices/TaxRateServices.aspx";
        private const string URL_ProductAttributesService = "httpservices/ProductAttributesServices.aspx";
        private const string URL_ProductWebBlockServices = "httpservices/ProductWebBlockServices.aspx";
        internal const string URL_Name_Authentication = "URL_Authentication";
        private const string URL_Authentication = "httpservices/AuthenticationService.aspx";
        private const string URL_AccountIdentityServices = "httpservices/AccountIdentityServices.aspx";
        private const string URL_ProductCharacteristicServices = "httpservices/ProductCharacteristicsServices.aspx";
        private const string URL_ProductRemoteURLServices = "httpservices/ProductRemoteURLServices.aspx";
        private const string URL_ProductBundleServices = "httpservices/ProductBundleServices.aspx";
        private const string URL_ProductBundleV2Services = "httpservices/ProductBundleV2Services.aspx";
        private const string URL_ModuleInfoServices = "httpservices/ModuleInfoServices.aspx";
        private const string URL_DiscountRuleServices = "httpservices/DiscountRuleServices.aspx";
        private const string URL_ProductPackagingServices = "httpservices/ProductPackagingServices.aspx";
        private const string URL_ProductPackagingV2Services = "httpservices/ProductPackagingV2Services.aspx";
        private const string URL_AdminServices = "httpservices/AdminServices.aspx";
        private const string URL_CatalogAccessRightServices = "httpservices/CatalogAccessRightServices.aspx";
        private const string URL_OptionValuesServices = "httpservices/OptionValuesServices.aspx";
        private const string URL_AdvancedTaxServices = "httpservices/AdvancedTaxServices.aspx";
        private const string URL_CategoryServices = "httpservices/CategoryServices.aspx";

        #endregion

        /// <summary>
        /// _ServerNameList maps context keys to base addresses, and SetContext may overwrite its
        /// URL and TESTURL entries with a supplied address; _URL maps service-name keys to relative
        /// paths and is only read after initUrls.
        /// </summary>
        private static Hashtable _ServerNameList;
        private static Hashtable _URL;
        /// <summary>
        /// Starts at the production address, so Url returns usable addresses even if no context was
        /// ever set, while CurrentContext, Result and URL_AuthenticationASP stay null until
        /// SetContext runs.
        /// </summary>
        private static string _CurrentServerName = URL_ServerName_PROD;
        private static string _CurrentContext;
        private static bool _IsProd = false;
        /// <summary>
        /// Outcome of the last server probe in SetContext, released and replaced on each call.
        /// </summary>
        private static IDataResult<string> _Result;
        /// <summary>
        /// Raw argument last given to SetContext, before cleaning or splitting, so it keeps any
        /// =address part.
        /// </summary>
        private static string _GetStringContext;

        /// <summary>
        /// Both tables must exist before any member runs; a repeated key in either Add sequence
        /// would throw here and make the type unusable for the rest of the process.
        /// </summary>
        static ContextUrl()
        {
            _ServerNameList = init();
            _URL = initUrls();
        }

        internal static string GetStringContext
        {
            get { return _GetStringContext; }
        }

        #region properties

        public static string CurrentContext
        {
            get { return _CurrentContext; }
        }

        public static string URL_AuthenticationASP
        {
            get { return _URL_AuthenticationASP; }
        }

        /// <summary>
        /// Set only inside SetContext: true for PROD, for the fallback to PROD, and for URL or
        /// TESTURL addresses that do not contain localhost.
        /// </summary>
        public static bool IsProd
        {
            get { return _IsProd; }
            private set { _IsProd = value; }
        }

        #endregion

        #region private methods

        private static Hashtable initUrls()
        {
            // ServicePointManager settings are process-wide; turning this off stops POST requests
            // from waiting for a 100 Continue reply on service points created afterwards, from the
            // moment any ContextUrl member is first touched.
            System.Net.ServicePointManager.Expect100Continue = false; // fix 417 HTTP requests

            // Add throws on a repeated key, so each name constant must be distinct.
            Hashtable tb = Hashtable.Synchronized(new Hashtable());

            tb.Add(URL_Name_ImageGalleryServices, URL_ImageGalleryServices);
            tb.Add(URL_Name_ImagesListServices, URL_ImagesListServices);

            tb.Add(URL_Name_ProductServices, URL_ProductServices);
            tb.Add(URL_Name_ProductV2Services, URL_ProductV2Services);
            tb.Add(URL_Name_OrderServices, URL_OrderServices);
            tb.Add(URL_Name_OrderV2Services, URL_OrderV2Services);
            tb.Add(URL_Name_QuotationServices, URL_QuotationServices);
            tb.Add(URL_Name_QuotationV2Services, URL_QuotationV2Services);
            tb.Add(URL_Name_UserServices, URL_UserServices);
            tb.Add(URL_Name_TokenService, URL_TokenServices);
            tb.Add(URL_Name_Authentication, URL_Authentication);
            tb.Add(URL_Name_SalesRepServices, URL_SalesRepServices);
            tb.Add(URL_Name_ShippingTypeServices, URL_ShippingTypeServices);
            tb.Add(URL_Name_ProgressStateServices, URL_ProgressStateServices);
            tb.Add(URL_Name_TaxRateServices, URL_TaxRateServices);
            tb.Add(URL_Name_ProductAttributesService, URL_ProductAttributesService);
            tb.Add(URL_Name_ProductWebBlockServices, URL_ProductWebBlockServices);
            tb.Add(URL_Name_AccountIdentityServices, URL_AccountIdentityServices);
            tb.Add(URL_Name_ProductCharacteristicsService, URL_ProductCharacteristicServices);
            tb.Add(URL_Name_ModuleInfoServices, URL_ModuleInfoServices);
            tb.Add(URL_Name_ProductRemoteURLServices, URL_ProductRemoteURLServices);
            tb.Add(URL_Name_ProductBundleServices, URL_ProductBundleServices);
            tb.Add(URL_Name_ProductBundleV2Services, URL_ProductBundleV2Services);
            tb.Add(URL_Name_DiscountRuleServices, URL_DiscountRuleServices);
            tb.Add(URL_Name_ProductPackagingServices, URL_ProductPackagingServices);
            tb.Add(URL_Name_ProductPackagingV2Services, URL_ProductPackagingV2Services);
            tb.Add(URL_Name_AdminServices, URL_AdminServices);
            tb.Add(URL_Name_CatalogAccessRightServices, URL_CatalogAccessRightServices);
            tb.Add(URL_Name_OptionValuesServices, URL_OptionValuesServices);
            tb.Add(URL_Name_AdvancedTaxServices, URL_AdvancedTaxServices);
            tb.Add(URL_Name_CategoryServices, URL_CategoryServices);

            return tb;
        }

        private static Hashtable init()
        {
            // Keys are the context names accepted by SetContext and SetArgsContext; the default
            // Hashtable comparer matches them with exact case, and the synchronized wrapper puts
            // single reads and writes under a lock.
            Hashtable tb = Hashtable.Synchronized(new Hashtable());
            tb.Add("PROD", URL_ServerName_PROD);
            tb.Add("SANDBOX", URL_ServerName_SANDBOX);
            tb.Add("WEBTEST", URL_ServerName_WEBTEST);
            // These two texts are never returned as a server name: SetContext either replaces them
            // with the address after '=' or switches to PROD when there is none.
            tb.Add("URL", "Dynamic URL");
            tb.Add("TESTURL", "Testing URL");
            return tb;
        }

        #endregion


        public static string CurrentServerName
        {
            get { return _CurrentServerName; }
        }

        public static IDataResult<string> Result
        {
            get { return _Result; }
        }

        public static bool IsError
        {
            get { return ResultServiceHelper.IsError(_Result); }
        }
       

        /// <summary>
        /// Write-only: it first sets the sandbox or production default, then passes on the first
        /// argument whose text before '=' is a context key. For the arguments -x and URL=host/ws/,
        /// the default is set and then SetContext receives URL=host/ws/; each SetContext call
        /// probes the server, so a matching argument costs two probes.
        /// </summary>
        public static String[] SetArgsContext
        {
            set
            {
                if (Ox.CommonApplicationServices.Helper.DataApplicationHelper.IsSandBox())
                    SetContext = "SANDBOX";
                else
                    SetContext = "PROD";

                if (CollectionUtils.IsElementArray(value))
                {
                    foreach (string item in value)
                    {
                        string[] valueToTest = STRUtils.StringToArrayString(item, '=');

                        if (_ServerNameList.ContainsKey(valueToTest[0]))
                        {
                            // The whole item, not just its key, is passed on so SetContext can
                            // read the address after '='.
                            SetContext = item;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes text of the form KEY or KEY=address and updates shared state in this order: raw
        /// text, context key, IsProd, server address, authentication address, then Result from an
        /// HTTP probe of that address.
        /// </summary>
        [System.ComponentModel.Description("Usage Interne")]
        internal static String SetContext
        {
            set
            {
                _GetStringContext = value;
                string tmpValue = STRUtils.CleanString(value);

                // The text before '=' becomes the key and the next piece the optional address;
                // without '=' the whole cleaned text is the key.
                string optionalValue = null;
                if (!STRUtils.IsNullOrWhiteSpace(tmpValue) && tmpValue.ContainsIgnoreCase("="))
                {
                    string[] valuesTMP = STRUtils.StringToArrayString(tmpValue, '=');
                    tmpValue = STRUtils.CleanString(valuesTMP[0]);
                    if (valuesTMP.Length > 1)
                    {
                        optionalValue = STRUtils.CleanString(valuesTMP[1]);                      
                    }
                }

                if (_ServerNameList.ContainsKey(tmpValue))
                {
                    // For example, URL=myhost/ws stores the completed address under URL, sets
                    // IsProd true because the address lacks localhost, and takes the
                    // authentication address from SR; URL alone is treated exactly as PROD.
                    if (STRUtils.IdemTEXT("URL", tmpValue) || STRUtils.IdemTEXT("TESTURL", tmpValue))
                    {
                        if (STRUtils.IsNullOrEmpty(optionalValue))
                        {
                            // Rewriting tmpValue matters below: CurrentContext becomes PROD and
                            // the TESTURL report branch is skipped, so a bare TESTURL yields an
                            // ordinary probe result.
                            tmpValue = "PROD";
                            IsProd = true;
                        }
                        else
                        {
                            // Written into the shared table so that the lookup just below picks it
                            // up like any fixed server.
                            _ServerNameList[tmpValue] = HTTPTransportUtils.CompleteUrl(STRUtils.CleanString(optionalValue));
                            IsProd = !optionalValue.ContainsIgnoreCase("localhost");
                        }
                    }
                    else
                    {
                        // SANDBOX and WEBTEST both give false here; only the PROD key gives true.
                        IsProd = STRUtils.IdemTEXT("PROD", tmpValue);
                    }

                    _CurrentContext = tmpValue;
                    _CurrentServerName = (String)_ServerNameList[tmpValue];

                    // Production-like contexts and SANDBOX use the resource address; WEBTEST and
                    // localhost URL contexts use the local constant.
                    if( IsProd || STRUtils.IdemTEXT("SANDBOX",tmpValue))                        
                          _URL_AuthenticationASP = SR.UrlAuthentication;
                    else
                          _URL_AuthenticationASP = CST_LOCAL_URL_AuthenticationASP; 
 
                }
                else
                {
                    // Any text that is not a known context key falls back to production with the
                    // resource authentication address.
                    _CurrentServerName = (String)_ServerNameList["PROD"];
                    IsProd = true;
                    _URL_AuthenticationASP = SR.UrlAuthentication; 
                    _CurrentContext = "PROD";
                }


                // The old Result is passed by reference to be released before the new probe
                // begins.
                ClassUtils.FreeAndNull(ref _Result);

                // The probe response is disposed when the block ends; only its error state and
                // details are carried into Result.
                using (IDataResult<HttpWebResponse> v = HttpHelper.GetResponse(_CurrentServerName))
                {
                    // TESTURL builds a report of the server address, the authentication address
                    // and reachability, and stores it through NewDataResultEmptyError whether or
                    // not the server answered.
                    if (STRUtils.IdemTEXT("TESTURL", tmpValue))
                    {
                        StringBuilder resp = new StringBuilder();
                        resp.AppendLine(_CurrentServerName);
                        resp.AppendLine(String.Format("{0} : {1}", "Authentication", _URL_AuthenticationASP));

                        if (v.IsError)
                        {
                            resp.AppendLine("URL KO");
                            resp.AppendLine("Error Message : ");
                            resp.AppendLine(v.ErrorDetails);
                            if (v.Error != null)
                            {
                                resp.AppendLine("Exception");
                                resp.AppendLine(ErreursUtils.ExceptionToString(v.Error));
                            }
                        }
                        else
                        {
                            resp.AppendLine("URL OK");
                        }

                        _Result = ResultServiceHelper.NewDataResultEmptyError<string>(resp.ToString());
                    }
                    else
                    {
                        // Other contexts keep the probe's failure in Result, or on success the
                        // server address as the result data.
                        if (v.IsError)
                        {
                            _Result = ResultServiceHelper.NewDataResultEmpty<string>(v);
                        }
                        else
                        {
                            _Result = ResultServiceHelper.NewDataResultOk<string>(_CurrentServerName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hashtable returns null for an unknown name, and concatenating null adds nothing, so the
        /// result is then just the base address. Example: with PROD set, URL_Name_TokenService
        /// gives the PROD base followed by httpservices/TokenServices.aspx.
        /// </summary>
        public static string Url(String nameUrlService)
        {
            return _CurrentServerName + (String)_URL[nameUrlService];
        }

        /// <summary>
        /// Returns only the relative paths, without the server part, in Hashtable enumeration
        /// order, which is not the order used in initUrls.
        /// </summary>
        public static String[] GetUrls()
        {
            List<String> lst = new List<String>(_URL.Keys.Count);

            foreach (DictionaryEntry item in _URL)
            {
                lst.Add((String)item.Value);
            }

            return lst.ToArray();
        }

        /// <summary>
        /// Returns the name keys in unspecified Hashtable order.
        /// </summary>
        public static String[] GetAllNameService()
        {
            List<String> lst = new List<String>(_URL.Keys.Count);

            foreach (DictionaryEntry item in _URL)
            {
                lst.Add((String)item.Key);
            }

            return lst.ToArray();        
        }


    }
}
