using OxConnectorEntity;

namespace Ox.ExcelConnector.Helpers
{
    /// <summary>
    /// just an helper that contains some constansts
    /// </summary>
    static class SettingHelper
    {
        /// <summary>
        /// These are the separator values offered for CSV fields. Settings may store them as text,
        /// so changing one breaks saved matches.
        /// </summary>
        public const string cst_Comma = ",";
        public const string cst_Semicolon = ";";
        public const string cst_Tabulation = "\t";
    }
}
