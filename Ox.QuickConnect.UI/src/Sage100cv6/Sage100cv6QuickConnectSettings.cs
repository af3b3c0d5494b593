using System;
using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

namespace Ox.QuickConnect.UI.Sage100cv6
{
	/// <summary>
	/// Classe manipulé depuis l'UI pour paramétrer un compte Sage 100c
	/// </summary>
	public class Sage100cv6QuickConnectSettings
	{
        /// <summary>
        /// Connector key for the credentials; it differs from the key used by the v7 user operation
        /// screen.
        /// </summary>
        private static readonly string ConnectorName = "172a5cfffc7c4e60a3609020a52fba44";

        /// <summary>
        /// Chemin d'accès aux données de la compta en réseau {{sage100c}}
        /// </summary>
        public string DataPath { get; set; }

        /// <summary>
        /// Utilisateur de la compta {{sage100c}}
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Mot de passe de la compta {{sage100c}}
        /// </summary>
        public string Password { get; set; }

        public string SavePSWD { get; set; }

        /// <summary>
        /// Récupère les settings Quickconnect du connecteur sage 100c | commerce dot net
        /// </summary>
        public static Sage100cv6QuickConnectSettings GetSage100cv6SimpleSettings(int accountId)
        {
            Sage100cv6QuickConnectSettings settings = null;
            SharedSettings simpleSettings = PluginServicesHost.Instance.LoadSimpleSettings(Sage100cv6QuickConnectSettings.ConnectorName, (int)SettingType.Connexion, true);
           
            if (simpleSettings != null)
            {
                // The credentials, including Password, are stored as the serialized form of this
                // whole object.
                settings = simpleSettings.GenericSettings.DeserializeAll<Sage100cv6QuickConnectSettings>();
            }

            return settings;
        }

        /// <summary>
        /// Save QC setting
        /// </summary>
        public IResult Save(int accountId)
        {
			SharedSettings setting = new SharedSettings();
            setting.AccountID = accountId;
            setting.GenericSettings = this.Serialize<Sage100cv6QuickConnectSettings>();
            setting.Type = SettingType.Connexion;
            return PluginServicesHost.Instance.SaveSimpleSettings(Sage100cv6QuickConnectSettings.ConnectorName, setting);            
		}

        /// <summary>
        /// Sends the unsaved values to the host for a connection test, using account 0 in place of
        /// a real account.
        /// </summary>
        internal IResult TestSettings()
        {
            SharedSettings setting = new SharedSettings();
            setting.AccountID = 0;
            setting.Type = SettingType.Connexion;
            setting.GenericSettings = this.Serialize<Sage100cv6QuickConnectSettings>();

            return PluginServicesHost.Instance.TestConnection(Sage100cv6QuickConnectSettings.ConnectorName, setting);
        }
    }
}
