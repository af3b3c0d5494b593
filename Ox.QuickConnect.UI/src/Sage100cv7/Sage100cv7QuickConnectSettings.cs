/*
 * Holds the Sage100cv7 connector's settings as plain objects, serializes them to JSON and stores
 * them through the plug-in services host under one connector key. Three operation classes save
 * product, customer and order choices, each tagged with its SettingType and the signed-in
 * principal's account. The connection class saves, loads and tests the data path and credentials
 * as Connexion settings. Each save wraps the JSON in a new SharedSettings envelope before handing
 * it to the host.
 */
using System.Collections.Generic;
using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace Ox.QuickConnect.UI.Sage100cv7
{
    public class ProductOperationSimpleSettings
    {
        public Dictionary<string, int> PricesCategoryList { get; set; }
        public string PriceCategory { get; set; }
        public List<string> taxCategoryList { get; set; }
        public int taxCategoryIndex { get; set; }
            
        /// <summary>
        /// Returns false when the host reports an error and true otherwise. The account ID comes
        /// from the signed-in principal, not from the caller.
        /// </summary>
        internal bool SaveSettings(string connectorName, SharedOperationsSettings opSettings)
        {
            // A new envelope is built on every call, and the operation settings passed in are
            // stored together with the product choices.
            var connectorSettings = new SharedSettings
            {
                Type = SettingType.Product,
                SharedOperationsSettings = opSettings,
                AccountID = Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.Principal.Identity.AccountId,
                GenericSettings = Ox.JsonSerializer.JSonToObject.Serialize(this),
            };

            // The host's result is reduced to a flag, so its error detail is dropped here, unlike
            // Save below, which returns the result.
            if (PluginServicesHost.Instance.SaveSimpleSettings(connectorName, connectorSettings).IsError)
            {
                return false;
            }
            return true;
        }
    
    }
    public class CustomerOperationSimpleSettings
    {
        public ContactCustomerChoiceEnum ContactCustomerChoice { get; set; }

        /// <summary>
        /// This works like the product version but is tagged as Customer, the type the customer panel
        /// loads back.
        /// </summary>
        internal bool SaveSettings(string connectorName, SharedOperationsSettings opSettings)
        {
            var connectorSettings = new SharedSettings
            {
                Type = SettingType.Customer,
                SharedOperationsSettings = opSettings,
                AccountID = Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.Principal.Identity.AccountId,
                GenericSettings = Ox.JsonSerializer.JSonToObject.Serialize(this),
            };

            if (PluginServicesHost.Instance.SaveSimpleSettings(connectorName, connectorSettings).IsError)
            {
                return false;
            }
            return true;
        }
    }
    public class OrderOperationSimpleSettings
    {
        public string MapPaymentCC { get; set; }
        public string MapPaymentPaypal { get; set; }
        public string MapPaymentCheck { get; set; }
        public string MapPaymentWireTransfer { get; set; }
        
        public List<string> PaymentModeList { get; set; }

        public List<string> ShippingTypeNameList { get; set; }
        public string MapShippingTypeName { get; set; }

        public string MapGlobalDiscountRate { get; set; }
             
        public string MapGeneralAccount { get; set; }
        public Dictionary<string, string> GeneralAccountList { get; set; }
       
        
        public string CategorySalesEU { get; set; }
        public string CategorySalesOutsideEU { get; set; } 
        public List<string>  CategorySalesList { get; set; } 
        
        
        /// <summary>
        /// Serializes the whole object, lists included, and tags it as Order. It gives the same
        /// true or false result as the product save.
        /// </summary>
        internal bool SaveSettings(string connectorName, SharedOperationsSettings opSettings)
        {
            var connectorSettings = new SharedSettings
            {
                Type = SettingType.Order,
                SharedOperationsSettings = opSettings,
                AccountID = Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.Principal.Identity.AccountId,
                GenericSettings = Ox.JsonSerializer.JSonToObject.Serialize(this),
            };

            if (PluginServicesHost.Instance.SaveSimpleSettings(connectorName, connectorSettings).IsError)
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Connection settings for Sage100cv7. The whole instance, password included, is passed to the
    /// JSON serializer on save and on test.
    /// </summary>
    public class Sage100cv7QuickConnectSettings
    {
        public string DataPath { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SavePSWD { get; set; }
        public static Sage100cv7QuickConnectSettings GetSage100cv7SimpleSettings(int accountId)
        {
            Sage100cv7QuickConnectSettings result = null;
            var sharedSettings = PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName, 1, true);
            // Returns null when the host finds no stored settings; otherwise the JSON is
            // deserialized into a new instance.
            if (sharedSettings != null)
            {
                result = JSonToObject.DeserializeAll<Sage100cv7QuickConnectSettings>(sharedSettings.GenericSettings);
            }
            return result;
        }

        /// <summary>
        /// The connection settings are saved as Connexion with no operation settings attached.
        /// The result is returned unchanged so the caller can show any error.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IResult Save(int accountId)
        {
            var connectorSettings = new SharedSettings
            {
                AccountID = accountId,
                GenericSettings = Ox.JsonSerializer.JSonToObject.Serialize(this),
                Type = SettingType.Connexion
            };
            return PluginServicesHost.Instance.SaveSimpleSettings(ConnectorName, connectorSettings);

        }
        /// <summary>
        /// Builds the same Connexion envelope as Save but with account 0, so it tests the values on
        /// this instance rather than anything stored.
        /// </summary>
        internal Ox.Sys.OxServices.Contracts.IResult TestSettings()
        {
            var connectorSettings = new SharedSettings
            {
                AccountID = 0,
                Type = SettingType.Connexion,
                GenericSettings = Ox.JsonSerializer.JSonToObject.Serialize(this)
            };
            return PluginServicesHost.Instance.TestConnection(ConnectorName, connectorSettings);
        }

        /// <summary>
        /// The same key QuickConnectUCManager maps to the Sage100cv7 panels; the load, save and
        /// test calls here all use it.
        /// </summary>
        private static readonly string ConnectorName = "8205df41defc4c4f8c8bfec3b610eaa6";
    }
}
