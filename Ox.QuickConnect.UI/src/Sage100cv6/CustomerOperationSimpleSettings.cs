using System;
using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;

namespace Ox.QuickConnect.UI.Sage100cv6
{
    /// <summary>
    /// Holds the customer/contact import choice, serialized into GenericSettings of a Customer
    /// setting.
    /// </summary>
    public class CustomerOperationSimpleSettings 
    {
        public ContactCustomerChoiceEnum ContactCustomerChoice { get; set; }

        internal bool SaveSettings(string connectorName, SharedOperationsSettings opSettings)
        {
			SharedSettings settings = new SharedSettings();
			// Must stay Customer, the type the user operation screen loads back.
			settings.Type = SettingType.Customer;
			settings.SharedOperationsSettings = opSettings;
			settings.AccountID = OxSecurityPrincipal.Principal.Identity.AccountId;
			settings.GenericSettings = this.Serialize<CustomerOperationSimpleSettings>();

			IResult result = PluginServicesHost.Instance.SaveSimpleSettings(connectorName, settings);
			if (result.IsError)
			{                
				return false;
			}

			return true;
		}        
    }
}
