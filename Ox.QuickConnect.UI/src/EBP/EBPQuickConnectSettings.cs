using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxServices.Contracts;

namespace Ox.QuickConnect.UI.EBP
{
    /// <summary>
    /// Settings object
    /// </summary>
    public class EBPQuickConnectSettings
    {
        /// <summary>
        /// Connector identifier
        /// </summary>
        private static readonly string ConnectorName = "112afa085eaa418eba431a789ac3262c";

        /// <summary>
        /// Gets or sets the folder path.
        /// </summary>
        /// <value>
        /// The folder path.
        /// </value>
        public string FolderPath { get; set; }
        
        /// <summary>
        /// Gets or sets the executable path.
        /// </summary>
        /// <value>
        /// The executable path.
        /// </value>
        public string ExecutablePath { get; set; }

        /// <summary>
        /// Gets or sets the SDK user.
        /// </summary>
        /// <value>
        /// The SDK user.
        /// </value>
        public string SDKUser { get; set; }

        /// <summary>
        /// Gets or sets the SDK password.
        /// </summary>
        /// <value>
        /// The SDK password.
        /// </value>
        public string SDKPassword { get; set; }

        /// <summary>
        /// Gets or sets the ebp database password.
        /// </summary>
        /// <value>
        /// The ebp database password.
        /// </value>
        public string EBPDbPassword { get; set; }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <param name="accountId">The account identifier.</param>
        /// <returns>EBP Settings</returns>
        public static EBPQuickConnectSettings GetEBPQuickConnectSettings(int accountId)
        {
            // accountId is not used; settings are looked up by connector name and the Connexion
            // type only.
            var simpleConnector = PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName, (int)SettingType.Connexion, true);

            // Sauvegarde du genericSettings dans le modèle en cours
            return JSonToObject.DeserializeAll<EBPQuickConnectSettings>(simpleConnector.GenericSettings);
        }

        /// <summary>
        /// Saves the settings to database.
        /// </summary>
        /// <param name="accountId">The account identifier.</param>
        /// <returns>Result object</returns>
        public IResult Save(int accountId)
        {
            //Serialize object
            var connectorSettingsToSave = new SharedSettings();
            // Only this serialized object goes into GenericSettings; the file path, SDK
            // credentials and database password are all part of the stored JSON.
            connectorSettingsToSave.AccountID = accountId;
            connectorSettingsToSave.GenericSettings = JSonToObject.Serialize(this);
            connectorSettingsToSave.Type = SettingType.Connexion;
            var result = PluginServicesHost.Instance.SaveSimpleSettings(ConnectorName, connectorSettingsToSave);

            return result;
        }

        /// <summary>
        /// Tests the settings.
        /// </summary>
        /// <returns>Result object</returns>
        internal IResult TestSettings()
        {
            var connectorSettingsToSave = new SharedSettings();
            // The test call sends account 0 with the same serialized content as Save, so a
            // connection can be checked without saving it.
            connectorSettingsToSave.AccountID = 0;
            connectorSettingsToSave.Type = SettingType.Connexion;
            connectorSettingsToSave.GenericSettings = JSonToObject.Serialize(this);
            // The host runs the connection test and returns its result as is; nothing here checks
            // or changes it.
            IResult testResult = Ox.Sys.OxComponentModel.OxPlugIn.PluginServicesHost.Instance.TestConnection(ConnectorName, connectorSettingsToSave);

            return testResult;
        }
    }
}
