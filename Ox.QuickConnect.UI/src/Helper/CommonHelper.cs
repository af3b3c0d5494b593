/*
 * Gathers application identifier strings as compile-time constants, one per supported target.
 */
namespace Ox.QuickConnect.UI.Helper
{
    /// <summary>
    /// Helper
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// Because these are const, their values are copied into each referencing assembly when
        /// that assembly is compiled.
        /// </summary>
        public const string cst_AppID_FR_Sage_100c_v5 = "<APP_ID_FR_SAGE_100C_V5>";
        public const string cst_AppID_FR_Sage_100c_v6 = "<APP_ID_FR_SAGE_100C_V6>";
        public const string cst_AppID_FR_Sage_100c_v7 = "<APP_ID_FR_SAGE_100C_V7>";
        public const string cst_AppID_FR_EBP = "<APP_ID_FR_EBP>";
    }
}
