/*
 * Keeps two user-settings stores, the application's own and the Excel connector's, intact across
 * version updates. Each store migrates once when its UpgradeRequired flag is set and is otherwise
 * re-read from disk.
 */
using Ox.DataPlug.Application.Properties;
using ExcelConnectorSettings = Ox.ExcelConnector.Properties.Settings;

namespace Ox.DataPlug.Application.Helper
{
    internal static class SettingHelper
    {
        public const string cst_Comma = ",";
        public const string cst_Semicolon = ";";
        public const string cst_Tabulation = "\t";

        /// <summary>
        /// C'est a empecher la cassure de settings, après la mise a jour de version
        /// </summary>
        public static void CheckSetting()
        {
            // UpgradeRequired is true in a fresh settings file, so the first run after a version
            // change copies the previous version's values via Upgrade.
            if (Settings.Default.UpgradeRequired)
            {
                Settings.Default.Upgrade();
                Settings.Default.Reload();
                // Saving the cleared flag makes the migration run only once per version.
                Settings.Default.UpgradeRequired = false;
                Settings.Default.Save();
            }
            else
            {
                Settings.Default.Reload();
            }

            // The Excel connector keeps its own settings file and upgrade flag, so it is migrated
            // separately.
            if (ExcelConnectorSettings.Default.UpgradeRequired)
            {
                ExcelConnectorSettings.Default.Upgrade();
                ExcelConnectorSettings.Default.Reload();
                ExcelConnectorSettings.Default.UpgradeRequired = false;
                ExcelConnectorSettings.Default.Save();
            }
            else
            {
                ExcelConnectorSettings.Default.Reload();
            }
        }

    }
}
