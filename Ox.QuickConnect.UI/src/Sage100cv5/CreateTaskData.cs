/*
 * Holds the product, customer and order import settings and saves each one through the plugin
 * host. Each class's SaveSettings turns the whole object into JSON and puts it in a SharedSettings
 * record tagged with that class's SettingType. The record also carries the caller's shared
 * operation settings and the current principal's account ID, and it is sent under the given
 * connector name. The host result is reduced to a bool, so callers learn only whether the save
 * succeeded, not the error.
 */
using System;
using System.Collections.Generic;
using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;

namespace Ox.QuickConnect.UI.Sage100cv5
{
    #region Product UserOperation Settings

    /// <summary>
    /// Product import settings; every public property, including the lists and the dictionary, is
    /// passed to the serializer together in SaveSettings.
    /// </summary>
    public class ProductOperationSimpleSettings
    {

        public Dictionary<string, int> PricesCategoryList { get; set; }

        public string PriceCategory { get; set; }

        public List<string> taxCategoryList { get; set; }

        public int taxCategoryIndex { get; set; }
        
        /// <summary>
        /// Returns true only when the host result has IsError false. The account ID is read from
        /// the current principal at call time, so the record is filed under whoever is signed in
        /// when this runs.
        /// </summary>
        internal bool SaveSettings(string connectorName, SharedOperationsSettings opSettings)
        {
            SharedSettings simpleSettings = new SharedSettings
            {
                Type = SettingType.Product,
                SharedOperationsSettings = opSettings,
                AccountID = OxSecurityPrincipal.Principal.Identity.AccountId,
                GenericSettings = JSonToObject.Serialize(this),
            };


            // Signature pour la sauvegarde 
            return !PluginServicesHost.Instance.SaveSimpleSettings(connectorName, simpleSettings).IsError;
        }
    }

    #endregion

    #region Customer UserOperation Settings


    /// <summary>
    /// Holds only the choice of importing customers, contacts or both;
    /// Sage100cv6_UserOperationSettings loads, edits and saves it.
    /// </summary>
    public class CustomerOperationSimpleSettings
    {
        public ContactCustomerChoiceEnum ContactCustomerChoice { get; set; }
        
        internal bool SaveSettings(string connectorName, SharedOperationsSettings opSettings)
        {
            SharedSettings simpleSettings = new SharedSettings
            {
                Type = SettingType.Customer,
                SharedOperationsSettings = opSettings,
                AccountID = OxSecurityPrincipal.Principal.Identity.AccountId,
                GenericSettings = JSonToObject.Serialize(this),
            };


            // Signature pour la sauvegarde 
            return !PluginServicesHost.Instance.SaveSimpleSettings(connectorName, simpleSettings).IsError;
        }
    }

    #endregion

    #region Order UserOperation Settings

    /// <summary>
    /// Order settings for payment modes, shipping type, global discount rate, general account and
    /// sales categories; the lists and the dictionary go into the same JSON as the selected
    /// strings.
    /// </summary>
    public class OrderOperationSimpleSettings
    {
        public string MapPaymentCC
        {
            get;
            set;
        }
        public string MapPaymentPaypal
        {
            get;
            set;
        }
        public string MapPaymentCheck
        {
            get;
            set;
        }
        public string MapPaymentWireTransfer
        {
            get;
            set;
        }
        
        public List<string> PaymentModeList { get; set; }
        public List<string> ShippingTypeNameList { get; set; }

        public string MapShippingTypeName
        {
            get;
            set;
        }

        public string MapGlobalDiscountRate
        {
            get;
            set;
        }
        
        public string MapGeneralAccount
        {
            get;
            set;
        }
      
        public Dictionary<string, string> GeneralAccountList { get; set; }

        public string CategorySalesEU
        {
            get;
            set;
        }

        public string CategorySalesOutsideEU
        {
            get;
            set;
        }

        public List<string> CategorySalesList { get; set; }

        /// <summary>
        /// Differs from the other two SaveSettings methods only in the SettingType.Order tag.
        /// </summary>
        internal bool SaveSettings(string connectorName, SharedOperationsSettings opSettings)
        {
            SharedSettings simpleSettings = new SharedSettings
            {
                Type = SettingType.Order,
                SharedOperationsSettings = opSettings,
                AccountID = OxSecurityPrincipal.Principal.Identity.AccountId,
                GenericSettings = JSonToObject.Serialize(this),
            };


            // Signature pour la sauvegarde 
            return !PluginServicesHost.Instance.SaveSimpleSettings(connectorName, simpleSettings).IsError;
        }
    }

    #endregion
}
