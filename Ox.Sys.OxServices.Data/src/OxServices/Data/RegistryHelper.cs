using System;
using Microsoft.Win32;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Méthodes utilitaires concernant la base de registre
    /// </summary>
    internal static class RegistryHelper
    {
        #region cst_KeyRegistry ..

        /// <summary>
        /// Clé de registre de base (propre au produit) : HKEY_CURRENT_USER\SOFTWARE\Valnetia
        /// </summary>
        private const string cst_KeyRegistry_SoftwareValnetia = @"SOFTWARE\Valnetia";

        /// <summary>
        /// Clé de registre contenant le paramétrage de recherche de mise à jour : 0 = pour rechercher des mises à jour
        /// </summary>
        private const string cst_KeyRegistry_CheckUpdate = "CheckUpdate";

        /// <summary>
        /// Clé de registre contenant le paramétrage d'installation pour tous les utilisatuers 1 = pour tous les utilisateurs
        /// </summary>
        private const string cst_KeyRegistry_IsAllUsers = "IsAllUsers";

        /// <summary>
        /// Clé de registre contenant le paramétrage de la base
        /// </summary>
        private const string cst_KeyRegistry_PathDataBase = "PathDataBase";

        /// <summary>
        /// Clé de registre contenant la langue d'installation
        /// </summary>
        private const string cst_KeyRegistry_Value_Language = "Language";

        /// <summary>
        /// Clé de registre concernant l'installation du Date PLUG
        /// </summary> 
        public const string cst_KeyRegistry_Software = "SOFTWARE";

        /// <summary>
        /// Concernant le produit Valnetia
        /// </summary> 
        public const string cst_KeyRegistry_Valnetia = "VALNETIA";

        /// <summary>
        /// Concernant le produit Valnetia DataPlug
        /// </summary> 
        public const string cst_KeyRegistry_ValnetiaDataPlug = "Valnetia DataPlug";

        /// <summary>
        /// Concernant les Settings
        /// </summary> 
        public const string cst_KeyRegistry_ValnetiaDataPlugSettings = @"Settings";

        /// <summary>
        /// Concernant le modeInstallation choisit
        /// </summary>
        private const string cst_KeyRegistry_Value_ModeInstallation = "MODE_INSTALLATION";

        /// <summary>
        /// Concernant la langue d'installation choisie
        /// </summary>
        private const string cst_KeyRegistry_Value_LanguageInstallation = "LANGUAGE";
     
        #endregion cst_KeyRegistry ..

        #region public static string GetTokenRegistry()

        /// <summary>
        /// Récupération du contenu du token dans la base de registre
        /// </summary>
        /// <returns></returns>
        public static string GetTokenRegistry()
        {
            // Opens HKEY_CURRENT_USER\SOFTWARE\Valnetia read-only; OpenSubKey returns null when
            // the key is absent, which leads to the null result below.
            RegistryKey baseKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(cst_KeyRegistry_SoftwareValnetia);

            if (baseKey != null)
            {
                // The token is read as an array of lines, and null is returned when the value is
                // missing.
                Object token = baseKey.GetValue("Token", null);

                if (token != null)
                {
                    // The lines are joined with Environment.NewLine, so a two-line value comes
                    // back as one string with a line break between the lines. The cast throws if
                    // the value is stored as anything other than a string array.
                    return STRUtils.ArrayStringToString((string[])token, Environment.NewLine);
                }
            }

            return null;
        }
        #endregion public static string GetTokenRegistry()

        #region public static string Cst_KeyRegistry_Valnetia

        /// <summary>
        /// Clé de registre de base (propre au produit) : HKEY_CURRENT_USER\SOFTWARE\Valnetia
        /// </summary>
        public static string Cst_KeyRegistry_Valnetia
        {
            get { return cst_KeyRegistry_SoftwareValnetia; }
        }
        #endregion public static string Cst_KeyRegistry_Valnetia

        #region public static bool GetUpdateFlag()

        /// <summary>
        /// Récupération du paramètre de mise à jour
        /// </summary>
        /// <returns></returns>
        public static bool GetUpdateFlag()
        {
            // This setting is read per user from HKEY_CURRENT_USER.
            RegistryKey baseKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(cst_KeyRegistry_SoftwareValnetia);

            if (baseKey != null)
            {
                // The default passed is a bool, not an int, so a missing value fails the int test
                // and ends in false.
                Object valeur = baseKey.GetValue(cst_KeyRegistry_CheckUpdate, false);

                // Only a DWORD value counts; a string "1" stored under the same name yields false.
                if (valeur is int)
                {
                    // Any non-zero int, such as 1 or -1, gives true.
                    if ((int)valeur == 0)
                    {
                        return false;
                    }

                    return true;
                }
            }

            return false;
        }
        #endregion public static bool GetUpdateFlag()

        #region public static bool GetIsAllUsers()

        /// <summary>
        /// Récupération du paramètre d'installation pour tous les utilisateurs
        /// </summary>
        /// <returns></returns>
        public static bool GetIsAllUsers()
        {
            // Unlike the update flag, this setting is read machine-wide from HKEY_LOCAL_MACHINE.
            RegistryKey baseKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(cst_KeyRegistry_SoftwareValnetia);

            if (baseKey != null)
            {
                // A missing value or a non-int value gives false; any non-zero int gives true.
                Object valeur = baseKey.GetValue(cst_KeyRegistry_IsAllUsers, false);

                if (valeur is int)
                {
                    if ((int)valeur == 0)
                    {
                        return false;
                    }

                    return true;
                }
            }

            return false;
        }
        #endregion public static bool GetIsAllUsers()

        #region public static string GetDataBasePath()

        /// <summary>
        /// Récupération du chemin de la base d'installation
        /// </summary>
        /// <returns></returns>
        public static string GetDataBasePath()
        {
            RegistryKey baseKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(cst_KeyRegistry_SoftwareValnetia);

            if (baseKey != null)
            {
                // Only a string value is returned; any other registry kind gives null.
                Object valeur = baseKey.GetValue(cst_KeyRegistry_PathDataBase, null);

                if (valeur is string)
                {
                    return (string)valeur;
                }
            }

            return null;
        }
        #endregion public static string GetDataBasePath()

        #region public static string GetInstalledLanguage()

        /// <summary>
        /// Récupération de la langue d'installation
        /// </summary>
        /// <returns></returns>
        public static string GetInstalledLanguage()
        {
            RegistryKey baseKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(cst_KeyRegistry_SoftwareValnetia);

            if (baseKey != null)
            {
                // The default false is not a string, so a missing value returns null.
                Object valeur = baseKey.GetValue(cst_KeyRegistry_Value_Language, false);

                if (valeur is string)
                {
                    return (string)valeur;
                }
            }
            return null;
        }

        #endregion //public static string GetInstalledLanguage()


        #region public static string ReadModeInstallationRegistry()

        /// <summary>
        /// Lecture du mode d'installation
        /// </summary>
        /// <returns></returns>
        public static string ReadModeInstallationRegistry()
        {
            // The initial object is overwritten before it is read; it only gives the variable a
            // non-null start.
            Object mode = new Object();

            try
            {
                //Read the ModeInstallation Setting in the registry
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(cst_KeyRegistry_Software + @"\" + cst_KeyRegistry_ValnetiaDataPlug + @"\" + cst_KeyRegistry_ValnetiaDataPlugSettings))
                {
                    if (key != null)
                    {
                        mode = key.GetValue(cst_KeyRegistry_Value_ModeInstallation);

                        if (mode != null)
                        {
                            // ToString is used, so a numeric value such as DWORD 2 comes back as
                            // "2".
                            return mode.ToString();
                        }
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }
        #endregion public static string ReadModeInstallationRegistry()


        #region public static string ReadLanguageRegistry()

        /// <summary>
        /// Lecture du langage d'installation
        /// </summary>
        /// <returns></returns>
        public static string ReadLanguageRegistry()
        {
            Object mode = new object();

            try
            {
                //Read the Language Setting in the registry
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(cst_KeyRegistry_Software + @"\" + cst_KeyRegistry_ValnetiaDataPlug + @"\" + cst_KeyRegistry_ValnetiaDataPlugSettings))
                {
                    if (key != null)
                    {
                        // The value name here is "LANGUAGE" under DataPlug Settings, not
                        // "Language" under SOFTWARE\Valnetia as in GetInstalledLanguage.
                        mode = key.GetValue(cst_KeyRegistry_Value_LanguageInstallation);

                        if (mode != null)
                        {
                            return mode.ToString();
                        }
                        else
                        {
                            // When the key exists but the value is missing, "fr" is returned. When
                            // the key itself is missing, null is returned.
                            return "fr";
                        }
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }
        #endregion public static string ReadLanguageRegistry()
    }
}
