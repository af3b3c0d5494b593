using System;
using System.Collections.Generic;
using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;

namespace Ox.QuickConnect.UI.Sage100cv6
{
	/// <summary>
	/// Serialized into GenericSettings for product settings.
	/// </summary>
	public class ProductOperationSimpleSettings 
	{
        /// <summary>
        /// Price Categories dictionnary with PriceCategoryNumber in Value
        /// </summary>
        public Dictionary<string, int> PricesCategoryList { get; set; }

        /// <summary>
        /// Selected Price category
        /// </summary>
        public string PriceCategory { get; set; }

        public List<string> taxCategoryList { get; set; }

        public int taxCategoryIndex { get; set; }

        /// <summary>
        /// Stored as a Product setting for the current account; returns false when the host reports
        /// an error.
        /// </summary>
        internal bool SaveSettings(string connectorName, SharedOperationsSettings opSettings)
        {
            SharedSettings settings = new SharedSettings();
            settings.Type = SettingType.Product;
            settings.SharedOperationsSettings = opSettings;
            // The account comes from the current principal, not from a parameter.
            settings.AccountID = OxSecurityPrincipal.Principal.Identity.AccountId;
            settings.GenericSettings = this.Serialize<ProductOperationSimpleSettings>();
            IResult result = PluginServicesHost.Instance.SaveSimpleSettings(connectorName, settings);
            if (result.IsError)
            {                
                return false;
            }

            return true;
        }   
	}
}
