/*
 * Holds the chosen product tree category and saves it. SaveSettings serializes this object to JSON
 * as the GenericSettings of a Product entry and passes it with opSettings to the host under
 * connectorName. It returns true unless the result reports an error.
 */
using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using System;

namespace Ox.QuickConnect.UI.EBP
{
    public class ProductsOperationEBPQuickConnectSettings
    {
        public string SelectedTreeCategory
        {
            get;
            set;
        }

        internal bool SaveSettings(string connectorName, SharedOperationsSettings opSettings)
        {
            SharedSettings shareSettings = new SharedSettings
            {
                Type = SettingType.Product,
                SharedOperationsSettings = opSettings,
                GenericSettings = Ox.JsonSerializer.JSonToObject.Serialize<ProductsOperationEBPQuickConnectSettings>(this)
            };

            Ox.Sys.OxServices.Contracts.IResult res = PluginServicesHost.Instance.SaveSimpleSettings(connectorName, shareSettings);
            return (!res.IsError);
        }
    }
}
