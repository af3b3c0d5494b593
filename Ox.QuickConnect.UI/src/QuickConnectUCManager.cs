/*
 * Maps a connector key and a setting kind to a new settings panel for that connector. Every call
 * builds a fresh control and returns it as OxSharedUserControl, so callers see only the shared
 * type. Unknown keys fall back to a generic panel: the bare OxSharedUserControl for configuration,
 * or the shared QuickConnectOperations panel for the product, user and order kinds. Both methods
 * and all four kind branches test the same four keys.
 */
using Ox.QuickConnect.UI.EBP;
using Ox.QuickConnect.UI.Sage100cv5;
using Ox.QuickConnect.UI.Sage100cv6;
using Ox.QuickConnect.UI.Sage100cv7;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace Ox.QuickConnect.UI
{
    public static class QuickConnectUCManager
    {
        /// <summary>
        /// The one-argument form always gives a configuration panel. It repeats the Configuration
        /// branch of the overload below, so a new connector must be added to both.
        /// </summary>
        public static OxSharedUserControl GetSettingsControl(string connectorName)
        {
            switch (connectorName)
            {
                // Keys are matched by exact, case-sensitive string equality. The last key is the
                // one the Sage100cv7 settings class saves under.
                case "112afa085eaa418eba431a789ac3262c":
                    return new EBP_QuickConnectSettings();
                case "73bf2de9cd844a05a4d962cf2c65587e":
                     return new Sage100cv5_QuickConnectSettings();
                case "172a5cfffc7c4e60a3609020a52fba44":
                     return new Sage100cv6_QuickConnectSettings();
                case "8205df41defc4c4f8c8bfec3b610eaa6":
                     return new Sage100cv7_QuickConnectSettings();
                default:
                    return new OxSharedUserControl();
            }
        }
        public static OxSharedUserControl GetSettingsControl(string connectorName, SettingType type)
        {
            switch (type)
            {
                // Each kind has its own switch over the same four keys, so adding a connector
                // needs one new case in each kind.
                case SettingType.Configuration:
                switch (connectorName)
                {
                    case "112afa085eaa418eba431a789ac3262c":
                        return new EBP_QuickConnectSettings();
                    case "73bf2de9cd844a05a4d962cf2c65587e":
                        return new Sage100cv5_QuickConnectSettings();
                    case "172a5cfffc7c4e60a3609020a52fba44":
                        return new Sage100cv6_QuickConnectSettings();
                    case "8205df41defc4c4f8c8bfec3b610eaa6":
                        return new Sage100cv7_QuickConnectSettings();
                    default:
                        return new OxSharedUserControl();
                }
                case SettingType.Product:
                    switch (connectorName)
                {
                    case "112afa085eaa418eba431a789ac3262c":
                        return new EBP_ProductOperationSettings();
                    case "73bf2de9cd844a05a4d962cf2c65587e":
                        return new Sage100cv5_ProductOperationSettings();
                    case "172a5cfffc7c4e60a3609020a52fba44":
                        return new Sage100cv6_ProductOperationSettings();
                    case "8205df41defc4c4f8c8bfec3b610eaa6":
                        return new Sage100cv7_ProductOperationSettings();
                    default:
                        // With an unknown key, the generic panel offers products, users and orders
                        // together, whichever of the three kinds was asked for.
                        return new QuickConnectOperations();
                }
                case SettingType.User:
                        switch (connectorName)
                {
                    case "112afa085eaa418eba431a789ac3262c":
                        return new EBP_UserOperationSettings();
                    case "73bf2de9cd844a05a4d962cf2c65587e":
                        return new Sage100cv5_UserOperationSettings();
                    case "172a5cfffc7c4e60a3609020a52fba44":
                        return new Sage100cv6_UserOperationSettings();
                    case "8205df41defc4c4f8c8bfec3b610eaa6":
                        return new Sage100cv7_UserOperationSettings();
                    default:
                        return new QuickConnectOperations();
                }
                case SettingType.Order:
                    switch (connectorName)
                {
                    case "112afa085eaa418eba431a789ac3262c":
                        return new EBP_OrderOperationSettings();
                    case "73bf2de9cd844a05a4d962cf2c65587e":
                        return new Sage100cv5_OrderOperationSettings();
                    case "172a5cfffc7c4e60a3609020a52fba44":
                        return new Sage100cv6_OrderOperationSettings();
                    case "8205df41defc4c4f8c8bfec3b610eaa6":
                        return new Sage100cv7_OrderOperationSettings();
                    default:
                        return new QuickConnectOperations();
                }
            }
            // Reached for any SettingType without a branch here, such as Customer or Connexion,
            // which the Sage100cv7 settings classes also use; the caller gets null, not a control.
            return null;
        }
    }
}
