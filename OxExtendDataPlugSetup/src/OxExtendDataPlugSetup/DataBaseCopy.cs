/*
 * Installer class that checks the operating system during setup and then records how the product
 * was installed. Install rejects unsupported Windows versions and editions with a localized
 * message before any base install work runs. OnAfterInstall reads the isallusers and isolang
 * context parameters and picks the data directory. For an all-user install it grants Everyone
 * access to that directory. It then writes the mode, version and language under the HKLM Settings
 * key and stores the parameters through DataApplicationHelper. OnAfterUninstall marks the Settings
 * key and deletes those stored parameters; any context parameter that is missing falls back to a
 * default.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Configuration.Install;
using Microsoft.Win32;

using System.ComponentModel;
using System.IO;
using OxExtendDataPlugSetup.Resources;
using Ox.CommonApplicationServices.Helper;

namespace OxExtendDataPlugSetup
{
    [
    ToolboxItem(false),
    RunInstaller(true)
    ]
    public class DataBaseCopy : Installer
    {

        #region " "


        /// <summary>
        /// BooleanTryParse accepts this text, and FalseStringInt below, as numeric forms of true
        /// and false when bool.TryParse rejects the value.
        /// </summary>
        private readonly string TrueStringInt = "1";

        private readonly string FalseStringInt = "0";

        #endregion


        #region " "


        /// <summary>
        /// These lowercase names are keys read from Context.Parameters, which setup fills from the
        /// custom action data.
        /// </summary>
        private const string cst_ProductName = "productname";

        private const string cst_ProductVersion = "productversion";

        private const string cst_NameVar = "isallusers";

        private const string cst_IsoLang = "isolang";

        private const string cst_AssemblyPath = "assemblypath";

        /// <summary>
        /// These uppercase names are value names written under the Settings registry key, not
        /// context parameter keys.
        /// </summary>
        private const string cst_InstallationMode = "MODE_INSTALLATION";

        private const string cst_FirstInstallation = "FIRST_INSTALLATION";

        private const string cst_DataPlugVersion = "VERSION_DATAPLUG";

        private const string cst_DataPlugLanguage = "LANGUAGE";

        #endregion


        #region " "

        private System.ComponentModel.IContainer components;

       

        public DataBaseCopy()
        {
            // constructor.
            InitializeComponent();

        }

        #endregion

        #region " Function "

        /// <summary>
        /// FileMode.Create makes a new file or truncates an existing one, and the whole byte array
        /// is written.
        /// </summary>
        private void WriteFile(string pathFileName, byte[] bytes)
        {
            // Writes a file to disk.

            FileStream fs = new FileStream(pathFileName, FileMode.Create, FileAccess.Write);

            fs.Write(bytes, 0, bytes.Length);
            fs.Flush();
            fs.Close();
            fs.Dispose();
        }


        /// <summary>
        /// Returns true only when a value was recognised; otherwise result is set to defaultValue
        /// and the method returns false.
        /// </summary>
        private bool BooleanTryParse(string value, bool defaultValue, out bool result)
        {
            // COMPACT FRAMEWORK 1.0 HAS NO IMPLEMENTATION FOR "Boolean.TryParse"!!!

            bool retVal = bool.TryParse(value, out result);

            if (retVal)
            {
                return retVal;
            }
            else
            {
                // Worked example: "True" is handled by bool.TryParse. "1" fails there, matches
                // TrueStringInt and yields result true with return true. "yes" or "" falls through
                // and yields defaultValue with return false.
                if (!string.IsNullOrEmpty(value))
                {
                    if (this.FalseStringInt.Equals(value, StringComparison.OrdinalIgnoreCase))
                    {
                        result = false;
                        return true;
                    }
                    else
                    {
                        if (this.TrueStringInt.Equals(value, StringComparison.OrdinalIgnoreCase))
                        {
                            result = true;
                            return true;
                        }
                    }
                }

                result = defaultValue;
                return false;
            }
        }



        #endregion

       

        #region " Install/Uninstall Event"

     

        protected override void OnAfterInstall(System.Collections.IDictionary savedState)
        {

            try
            {
                // The base handler runs first so that its AfterInstall processing happens before
                // the product's own setup steps.
                base.OnAfterInstall(savedState);

                

                bool isAllUser = false;

                

                string newDataBasePath = null;

                // The language defaults to "en" when setup passes no isolang parameter;
                // WriteRegistry applies the same default.
                string lang = Context.Parameters.ContainsKey(cst_IsoLang) ? Context.Parameters[cst_IsoLang] : "en";

                if (Context.Parameters.ContainsKey(cst_NameVar))
                {
                    // The return value is ignored: an unrecognised value leaves isAllUser at the
                    // default false, which means a current-user install.
                    BooleanTryParse(Context.Parameters[cst_NameVar], false, out isAllUser);

                  
                }



                // Any previously stored setup parameters are deleted first, so that
                // SetParametersSetup at the end writes a fresh set for this install.
                DataApplicationHelper.DeleteParametersSetup();

                if (isAllUser)
                {
                    newDataBasePath = DataApplicationHelper.GetPathDataPlugBddAllUser();
                    DirectoryInfo newDataBaseDir = new DirectoryInfo(newDataBasePath);

                    DirectorySecurity sec = newDataBaseDir.GetAccessControl();


                    // This adds an allow rule that gives the Everyone SID full control. The rule
                    // is inherited by subfolders and files, but NoPropagateInherit limits it to
                    // the directory's immediate children.
                    sec.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));

                    // ディレクトリに対してアクセス権を追加

                    newDataBaseDir.SetAccessControl(sec);
                }
                else
                {
                    newDataBasePath = DataApplicationHelper.GetPathDataPlugBddCurrentUser();
                }

                // The Settings key records "ME" for a current-user install and "ALL" for an
                // all-user install.
                WriteRegistry(!isAllUser ? "ME" : "ALL");

                DataApplicationHelper.SetParametersSetup(lang, isAllUser, newDataBasePath);

            }
            catch (Exception ex)
            {
                try
                {
                    // The finally block runs Rollback before this exception leaves the method, so
                    // the install is undone before the error reaches the caller.
                    throw new Exception(ex.Message, ex.InnerException);
                }
                finally
                {
                    Rollback(savedState);

                }

            }

        }

        private void WriteRegistry(string isAllUserValue)
        {
            string dataPlugname = Context.Parameters.ContainsKey(cst_ProductName) ? Context.Parameters[cst_ProductName] : null;
            string dataPlugVersionName = Context.Parameters.ContainsKey(cst_ProductVersion) ? Context.Parameters[cst_ProductVersion] : "6.41";
            string lang = Context.Parameters.ContainsKey(cst_IsoLang) ? Context.Parameters[cst_IsoLang] : "en";
            try
            {

                // SOFTWARE is opened read-only, but each missing subkey below it is created
                // through Registry.LocalMachine using the full path. Writing to HKLM needs
                // administrative rights.
                RegistryKey softwareKey = Registry.LocalMachine.OpenSubKey("SOFTWARE");
                if (softwareKey == null)
                    softwareKey = Registry.LocalMachine.CreateSubKey("SOFTWARE", RegistryKeyPermissionCheck.Default);


                RegistryKey dataPlugKey = softwareKey.OpenSubKey("Valnetia DataPlug", true);
                if (dataPlugKey == null)
                    dataPlugKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Valnetia DataPlug", RegistryKeyPermissionCheck.Default);


                RegistryKey settingsKey = dataPlugKey.OpenSubKey("Settings", true);
                if (settingsKey == null)
                    settingsKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Valnetia DataPlug\\Settings", RegistryKeyPermissionCheck.Default);

                settingsKey.SetValue(cst_InstallationMode, isAllUserValue);
                // FIRST_INSTALLATION is set to "FALSE" on every install, and ResetRegistry later
                // replaces it on uninstall.
                settingsKey.SetValue(cst_FirstInstallation, "FALSE");
                settingsKey.SetValue(cst_DataPlugVersion, dataPlugVersionName);
                settingsKey.SetValue(cst_DataPlugLanguage, lang);

            }
            catch (Exception ex)
            {


                // Registry errors are shown to the user and swallowed, so the install goes on
                // without these values.
                MessageBox.Show(ex.Message, "MyApp", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }




        }

        private void ResetRegistry()
        {
            string dataPlugname = Context.Parameters.ContainsKey(cst_ProductName) ? Context.Parameters[cst_ProductName] : null;
            try
            {

                RegistryKey settingsKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Valnetia DataPlug\\Settings", true);
                // Nothing is created when the Settings key is missing; the value is changed only
                // when the key already exists.
                if (settingsKey != null)
                    settingsKey.SetValue(cst_FirstInstallation, "NO_DP");

            }
            catch (Exception ex)
            {


                MessageBox.Show(ex.Message, "MyApp", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }



        protected override void OnAfterUninstall(System.Collections.IDictionary savedState)
        {
            try
            {

                // ResetRegistry handles its own errors, but DeleteParametersSetup may throw. The
                // finally block still makes sure the base uninstall handler runs.
                ResetRegistry();
                DataApplicationHelper.DeleteParametersSetup();
            }

            finally
            {
                base.OnAfterUninstall(savedState);
            }
        }
        #endregion



        #region " "

        public override void Install(System.Collections.IDictionary stateSaver)
        {

            string lang = Context.Parameters.ContainsKey(cst_IsoLang) ? Context.Parameters[cst_IsoLang] : "en";

            string dataPlugname = Context.Parameters.ContainsKey(cst_ProductName) ? Context.Parameters[cst_ProductName] : "Valnetia DataPlug";
            string template = string.Empty;

            // The match is exact and case-sensitive, so "EN" or any other unlisted code gets the
            // English text from the default branch.
            switch (lang)
            {

                case "en":
                    template = "{0} can't be installed on the following OS version: \"{1}\"";
                    break;

                case "fr":
                    template = "{0} ne peut pas être installé sur ce système d'exploitation: \"{1}\"";
                    break;

                case "es":
                    template = "{0} no puede ser instalado en este sistema operativo: \"{1}\"";
                    break;

                case "it":
                    template = "{0} non può essere installato su questo sistema operativo: \"{1}\"";
                    break;

                default:
                    template = "{0} can't be installed on the following OS version: \"{1}\"";
                    break;
            }

            OSVersionsHelper.WindowsVersion windowsVersion = OSVersionsHelper.getWindowsVersion;
            // An unrecognised Windows version stops setup. The message shows the product name and
            // the raw Environment.OSVersion text.
            if (windowsVersion == OSVersionsHelper.WindowsVersion.Unknown)
                throw new InstallException(string.Format(template, dataPlugname, !string.IsNullOrEmpty(Environment.OSVersion.ToString()) ? Environment.OSVersion.ToString() : string.Empty));


            // Verification stricte du windows edition
            OSVersionsHelper.WindowsEdition windowsEdition = OSVersionsHelper.getWindowsEdition;
            // Only the editions listed here are rejected, using the edition name in the message;
            // every other edition passes.
            switch (windowsEdition)
            {
                case OSVersionsHelper.WindowsEdition.Xp:
                case OSVersionsHelper.WindowsEdition.Vista:
                case OSVersionsHelper.WindowsEdition.Seven:
                case OSVersionsHelper.WindowsEdition.Win2000: 
                case OSVersionsHelper.WindowsEdition.WinServer2003:
                case OSVersionsHelper.WindowsEdition.WinServer2008:
                case OSVersionsHelper.WindowsEdition.WinServer2008r2:
                case OSVersionsHelper.WindowsEdition.WinHomServer:
                case OSVersionsHelper.WindowsEdition.WinXpMediaCenter:
                    throw new InstallException(string.Format(template, dataPlugname, windowsEdition.ToString()));



            }

            // The base install runs only after both checks pass, so a rejected system never
            // reaches any install work.
            base.Install(stateSaver);

        }
        #endregion


        #region " Component Designer generated code "

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only when Dispose is called explicitly, not
            // from a finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
