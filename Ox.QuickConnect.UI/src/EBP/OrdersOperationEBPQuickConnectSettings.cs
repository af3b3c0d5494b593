/*
 * Holds the order-export options that the panel edits, and persists them. SaveSettings serializes
 * the whole object to JSON, list and message included, as the GenericSettings of an Order entry,
 * and sends it with opSettings to the host. It returns true unless the host's result reports an
 * error.
 */
using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using DordeVel.UI;
using System;
using System.Collections.Generic;

namespace Ox.QuickConnect.UI.EBP
{
    public class OrdersOperationEBPQuickConnectSettings
    {
        public string PaymentModeChoice { get; set; }
        public List<CheckboxItemEBP> PaymentModeList { get; set; }
        public string ConfigurationMissingMessage { get; set; }

        internal bool SaveSettings(string connectorName, SharedOperationsSettings opSettings)
        {
            SharedSettings shareSettings = new SharedSettings
            {
                Type = SettingType.Order,
                SharedOperationsSettings = opSettings,
                GenericSettings = Ox.JsonSerializer.JSonToObject.Serialize<OrdersOperationEBPQuickConnectSettings>(this)
            };

            Ox.Sys.OxServices.Contracts.IResult res = PluginServicesHost.Instance.SaveSimpleSettings(connectorName, shareSettings);
            return (!res.IsError);
        }
    }
}
