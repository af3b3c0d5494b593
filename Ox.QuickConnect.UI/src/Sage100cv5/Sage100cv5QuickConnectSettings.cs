/*
 * Holds one connector's connection settings: data path, user name, password and save-password
 * value. It moves them to and from the plugin host as JSON inside a SharedSettings record of type
 * Connexion, always under the fixed ConnectorName key.
 */
using System;
using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;

namespace Ox.QuickConnect.UI.Sage100cv5
{
    public class Sage100cv5QuickConnectSettings
    {
        private static readonly string ConnectorName = "73bf2de9cd844a05a4d962cf2c65587e";
        public string DataPath { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SavePSWD { get; set; }

        public static Sage100cv5QuickConnectSettings GetSage100cv5SimpleSettings(int accountId)
        {
            Sage100cv5QuickConnectSettings user = null;
            SharedSettings item = PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName, (int)SettingType.Connexion, true);
            // With no stored record the method returns null, so callers must handle a missing
            // configuration.
            if (item != null)
            {
                user = JSonToObject.DeserializeAll<Sage100cv5QuickConnectSettings>(item.GenericSettings);
            }

            return user;
        }

        /// <summary>
        /// Unlike the operation settings, the account ID comes from the caller, and the host's
        /// IResult is returned unchanged so callers can inspect the error.
        /// </summary>
        public IResult Save(int accountId)
        {
            SharedSettings itemSettings = new SharedSettings
            {
                AccountID = accountId,
                GenericSettings = JSonToObject.Serialize(this),
                Type = SettingType.Connexion
            };
            return PluginServicesHost.Instance.SaveSimpleSettings(ConnectorName, itemSettings);
        }

        /// <summary>
        /// Sends the current values to the host's connection test with account ID 0, without saving
        /// them.
        /// </summary>
        internal IResult TestSettings()
        {
            SharedSettings itemSetting = new SharedSettings
            {
                AccountID = 0,
                Type = SettingType.Connexion,
                GenericSettings = JSonToObject.Serialize(this)
            };
           

            return PluginServicesHost.Instance.TestConnection(ConnectorName, itemSetting);
        }
    }
}
