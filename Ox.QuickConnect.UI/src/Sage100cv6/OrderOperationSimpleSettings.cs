/*
 * Holds the order import mapping choices (payment modes, shipping type, global discount rate,
 * general account, EU and non-EU sales categories) together with the option lists they are picked
 * from. SaveSettings serializes this object into the GenericSettings of a new Order-type
 * SharedSettings for the current principal's account. It attaches the given operation settings and
 * hands the result to the host's SaveSimpleSettings.
 */
using System;
using System.Collections.Generic;
using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;
namespace Ox.QuickConnect.UI.Sage100cv6
{
	/// <summary>
	/// Order import mappings, serialized into GenericSettings of an Order setting.
	/// </summary>
	public class OrderOperationSimpleSettings 
	{
        public string MapPaymentCC { get; set; }

        public string MapPaymentPaypal { get; set; }

        public string MapPaymentCheck { get; set; }

        public string MapPaymentWireTransfer { get; set; }

        public List<string> PaymentModeList { get; set; }

		public List<string> ShippingTypeNameList {get;set;}

		public string MapShippingTypeName { get; set; }

        public string MapGlobalDiscountRate { get; set; }

        // #MapGeneralAccount start
        public string MapGeneralAccount { get; set; }

        /// <summary>
        /// Keyed collection of general accounts, stored alongside the selected MapGeneralAccount.
        /// </summary>
        public Dictionary<string, string> GeneralAccountList { get; set; }        
        // #MapGeneralAccount -end
        
		public string CategorySalesEU { get; set; }

        public string CategorySalesOutsideEU { get; set; }

        public List<string> CategorySalesList { get; set; }

        internal bool SaveSettings(string connectorName, SharedOperationsSettings opSettings)
		{
			SharedSettings settings = new SharedSettings();
			// The setting type the order settings are saved under.
			settings.Type = SettingType.Order;
			settings.SharedOperationsSettings = opSettings;
			settings.AccountID = OxSecurityPrincipal.Principal.Identity.AccountId;
			// The option lists are properties too, so they are serialized with the selections.
			settings.GenericSettings = this.Serialize<OrderOperationSimpleSettings>();
			IResult result = PluginServicesHost.Instance.SaveSimpleSettings(connectorName, settings);
			// Any host error is reduced to false; the result details are not passed back to the
			// caller.
			if (result.IsError)
			{                
				return false;
			}

			return true;
		}
	}
}
