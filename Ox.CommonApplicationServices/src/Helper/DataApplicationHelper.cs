/*
 * Resolves the all-users and per-user data folders, writes or removes the setup configuration file
 * that holds database path, language and scope, and reads or writes values in the local-machine
 * registry. The path helpers create the data folder on demand through GetFilePathDataPlugBdd.
 * SetParametersSetup fills a ConfigEntity and hands it to WriteSetupConfig, which serializes it as
 * XML into the folder chosen by its IsAllUsers flag. Connector versions are stored as
 * VERSION_<NAME> values under a separate DataPlug Settings key. The switch and limit readers are
 * independent of each other, keep no cache, and fall back to hard-coded defaults.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Resources;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Microsoft.Win32;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.CommonApplicationServices.Resources;
using System.Runtime.CompilerServices;

namespace Ox.CommonApplicationServices.Helper
{
    /// <summary>
    /// Shared helpers for data folders, setup settings and registry switches. The feature readers
    /// all look under HKLM\SOFTWARE\Valnetia and treat any read failure as "not set".
    /// </summary>
    public static class DataApplicationHelper
    {
        #region Constants -----------------------------------------------------------------------------------------------
        /// <summary>
        ///     VALNETIA registry key
        /// </summary>
        public const string cst_KeyRegistry_Software = "SOFTWARE";
        public const string cst_KeyRegistry_Valnetia = "VALNETIA";
        /// <summary>
        /// Combined with cst_KeyRegistry_Software and the Settings name below into
        /// SOFTWARE\Valnetia DataPlug\Settings, the key that the three connector methods open.
        /// </summary>
        public const string cst_KeyRegistry_ValnetiaDataPlug = "Valnetia DataPlug";
        public const string cst_KeyRegistry_ValnetiaDataPlugSettings = "Settings";
        private const string cst_KeyRegistry_Value_IsAllUsers = "IsAllUsers";
        private const string cst_KeyRegistry_Value_PathDataBase = "PathDataBase";
        private const string cst_KeyRegistry_Value_Language = "Language";

        /// <summary>
        ///     Folder and Database constants
        /// </summary>
        public const string cst_DataPlugRootDirBdd = @"Valnetia\DATA\";

        /// <summary>
        /// Receives the database file chosen when GetFilePathDataPlugBdd is asked for a file name.
        /// It is one static shared by all callers and is overwritten on each such call without
        /// locking.
        /// </summary>
        private static string dataBasePath;
        #endregion

        #region Shared Publicproperties
        /// <summary>
        /// Built by plain concatenation and creates nothing, unlike GetPathDataPlugBddAllUser, so
        /// the folder may not exist yet. The base folder text must end with a separator for
        /// Valnetia\DATA\ to join correctly.
        /// </summary>
        public static string GetPathDataPlugDataAllUser
        {
            get { return AllUsersUtils.Dir_CommonApplicationData() + cst_DataPlugRootDirBdd; }
        }

        /// <summary>
        /// Gets The Data Path
        /// </summary>
        public static string GetPathDataPlugDataCurrentUser
        {
            // Same layout as the all-users property but rooted in the current user's local
            // application data, again without creating the folder.
            get { return UserCourant.Dir_LocalApplicationData() + cst_DataPlugRootDirBdd; }
        }
        #endregion

        #region Shared
        public static string GetPathDataPlugBddAllUser()
        {
            // Init Access Path
            string pathDir = AllUsersUtils.Dir_CommonApplicationData() + cst_DataPlugRootDirBdd;
            // Passes false, so the result is the all-users data directory itself, created on first
            // use, not a database file name.
            return GetFilePathDataPlugBdd(pathDir, false);
        }
        public static string GetPathDataPlugBddCurrentUser()
        {
            try
            {
                string pathDir = UserCourant.Dir_LocalApplicationData() + cst_DataPlugRootDirBdd;
                // As in the all-users variant, includFileName is false, so the existing or newly
                // created per-user directory is returned.
                return GetFilePathDataPlugBdd(pathDir, false);
            }
            catch (Exception ex)
            {
                // Rewraps any failure, including the localized directory-creation error, as a
                // plain Exception with the same message and the original's inner exception, so
                // callers no longer see the original exception type.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Ensures pathDir exists. With includFileName it also picks a database file in this order:
        /// the SQL Server 2019 file if present and that connection check passes, then the LocalDB
        /// file under the same rule, else MiroVanPlug.mdf. The fallback is returned whether or not
        /// it exists. pathDir is expected to end with a separator, since names are concatenated
        /// directly.
        /// </summary>
        private static string GetFilePathDataPlugBdd(string pathDir, bool includFileName)
        {
            // Creation is attempted only when the folder is missing. Any CreateDirectory failure
            // is replaced by a localized message naming pathDir, and the original exception is
            // dropped.
            if (!DirUtils.Exists(pathDir))
            {
                try
                {
                    DirUtils.CreateDirectory(pathDir);
                }
                catch
                {
                    throw new Exception(STRUtils.Format(SR.DataHelper_UnableCreateDirectory, pathDir));
                }
            }
            if (includFileName)
            {
                // The && short-circuits, so the connection check runs only when the file exists.
                // Example with pathDir C:\X\ and both MDF files present: the 2019 file wins only
                // if SQLServer2019Connection returns true; if it returns false and
                // SQLLocalDB2012Connection returns true, C:\X\MiroVanPlugLocalDB.MDF is chosen.
                if (FilesUtils.Exists(pathDir + "MiroVanPlugSQLServer2019.MDF") && Ox.Sys.OxServices.Data.DataHelper.SQLServer2019Connection())
                {
                    dataBasePath = pathDir + "MiroVanPlugSQLServer2019.MDF";
                }
                else if (FilesUtils.Exists(pathDir + "MiroVanPlugLocalDB.MDF") && Ox.Sys.OxServices.Data.DataHelper.SQLLocalDB2012Connection())
                {
                    dataBasePath = pathDir + "MiroVanPlugLocalDB.MDF";
                }
                else
                {
                    // Chosen even when this file does not exist, so a non-empty result here does
                    // not prove that a database is present.
                    dataBasePath = pathDir + "MiroVanPlug.mdf";
                }
                return dataBasePath;
            }
            else
            {
                return pathDir;
            }
        }
        #endregion

        #region Shared Public Methods
        /// <summary>
        ///     Config file :
        ///         Path Database
        ///         Application language
        /// </summary>
        private static void WriteSetupConfig(ConfigEntity configEntity)
        {
            string fileName;
            // Only true writes under common application data; any other value writes under the
            // current user's local application data.
            if (configEntity.IsAllUsers == true)
            {
                fileName = AllUsersUtils.Dir_CommonApplicationData();
            }
            else
            {
                fileName = UserCourant.Dir_LocalApplicationData();
            }

            // The file name has no extension. DeleteParametersSetup removes the same
            // Valnetia\MiroVanPlugConfig name from both base folders.
            fileName = DirUtils.CompleteDirName(fileName) + @"Valnetia\MiroVanPlugConfig";
            // Create truncates an existing file, so the settings written as XML replace
            // whatever content was already there.
            GetFileStream fileStream = FilesUtils.NewFileStream(fileName, FileMode.Create, FileAccess.ReadWrite, false);
            // On success the stream is disposed right after serialization. On failure the stream's
            // own error becomes the inner exception, so the cause is kept.
            if (fileStream.IsError == false)
            {
                SerializationUtils.SaveXMLToStream(typeof(ConfigEntity), configEntity, fileStream);
                fileStream.Dispose();
            }
            else
            {
                throw new Exception(fileStream.Error.Message, fileStream.Error);
            }
        }
        /// <summary>
        /// Removes the configuration file from both the all-users and the current-user folders, so
        /// the scope used at setup does not need to be known. A missing file is skipped; any other
        /// failure is rethrown with only its message.
        /// </summary>
        public static void DeleteParametersSetup()
        {
            try
            {
                string fileName = AllUsersUtils.Dir_CommonApplicationData() + @"Valnetia\MiroVanPlugConfig";
                string fileName2 = UserCourant.Dir_LocalApplicationData() + @"Valnetia\MiroVanPlugConfig";
                if (FilesUtils.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                if (FilesUtils.Exists(fileName2))
                {
                    File.Delete(fileName2);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Stores the three values in a fresh ConfigEntity and writes it at once. The file location
        /// follows isAllUsers, so calling once per scope leaves two independent files. The entity
        /// is disposed when the using block ends, after the write.
        /// </summary>
        public static void SetParametersSetup(string isoLang, bool isAllUsers, string databasePath)
        {
            try
            {
                using (ConfigEntity configEntity = new ConfigEntity())
                {
                    // Save Variables
                    configEntity.DatabasePath = databasePath;
                    configEntity.IsAllUsers = isAllUsers;
                    configEntity.Language = isoLang;

                    // Save in Config File
                    WriteSetupConfig(configEntity);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Returns Ok when the SQL Server Compact 3.5 ENU key is absent. When the key exists and
        /// its values fail the checks, it returns a warning whose text is SR.SQLCERequired and
        /// SR.SQLCEUrl on two lines.
        /// </summary>
        public static IDataResult<string> SqlCESP2IsInstalled()
        {

            using (RegistryKey HKeyLM = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server Compact Edition\v3.5\ENU"))
            {
                if (HKeyLM != null)
                {
                    try
                    {
                        object result2 = HKeyLM.GetValue("DesktopRuntimeServicePackLevel");
                        object result3 = HKeyLM.GetValue("DesktopRuntimeVersion");

                        // Either condition alone triggers the warning: level 1 with the expected
                        // version warns, and so does level 2 with any other version string. A
                        // missing value skips its own test. A non-numeric or negative level makes
                        // Convert.ToUInt16 throw, and the empty catch turns that into an Ok
                        // result.
                        if ((result2 != null && Convert.ToUInt16(result2.ToString()) < 2)
                            || (result3 != null && result3.ToString() != "3.5.8080.0"))
                        {
                            return ResultServiceHelper.NewDataResultEmptyWarning<string>(SR.SQLCERequired + "\r\n" + SR.SQLCEUrl);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return ResultServiceHelper.NewDataResultEmptyOk<string>();
        }

        #region connectors by open scripts
        /// <summary>
        /// Write in Registry, a connector by open script
        /// </summary>
        /// <param name="l_productVersion"></param>
        /// <param name="l_connectorByOpenScriptName"></param>
        /// <remarks></remarks>
        public static void WriteConnectorByOpenScriptRegistry(string l_productVersion, string l_connectorByOpenScriptName)
        {
            try
            {
                // The key is opened writable, which needs rights to change HKLM. If the key is
                // missing, HKeyLM is null and SetValue throws; that, a null name and a denied
                // write all end in the same DataPlugMustBeInstalled exception.
                using (RegistryKey HKeyLM = Registry.LocalMachine.OpenSubKey(string.Format(@"{0}\{1}\{2}", cst_KeyRegistry_Software, cst_KeyRegistry_ValnetiaDataPlug, cst_KeyRegistry_ValnetiaDataPlugSettings), true))
                {
                    if (l_connectorByOpenScriptName != null)
                    {
                        // The value name is the upper-cased connector name: connector "sage"
                        // writes the version text as a string under VERSION_SAGE, replacing any
                        // earlier value. ToUpper uses the current culture, and Read and Delete
                        // build the name the same way.
                        HKeyLM.SetValue(string.Format("VERSION_{0}", l_connectorByOpenScriptName.ToUpper()), l_productVersion);
                    }
                    else
                    {
                        throw new Exception(SR.DataPlugMustBeInstalled);
                    }
                }
            }
            catch
            {
                throw new Exception(SR.DataPlugMustBeInstalled);
            }
        }
        /// <summary>
        /// Delete in Registry, a connector by open script
        /// </summary>
        /// <param name="l_productVersion"></param>
        /// <param name="l_connectorByOpenScriptName"></param>
        /// <remarks></remarks>
        public static void DeleteConnectorByOpenScriptRegistry(string l_productVersion, string l_connectorByOpenScriptName)
        {
            try
            {
                // A missing key makes deletion a no-op. A null connector name throws from ToUpper,
                // and that is rethrown as a plain Exception carrying only the message.
                using (RegistryKey HKeyLM = Registry.LocalMachine.OpenSubKey(string.Format(@"{0}\{1}\{2}", cst_KeyRegistry_Software, cst_KeyRegistry_ValnetiaDataPlug, cst_KeyRegistry_ValnetiaDataPlugSettings), true))
                {
                    if (HKeyLM != null)
                    {
                        Object a_result2 = HKeyLM.GetValue(string.Format("VERSION_{0}", l_connectorByOpenScriptName.ToUpper()));
                        // Checking for the value first keeps DeleteValue from throwing for a name
                        // that was never written.
                        if (a_result2 != null)
                        {
                            HKeyLM.DeleteValue(string.Format("VERSION_{0}", l_connectorByOpenScriptName.ToUpper()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Read in Registry, a connector by open script
        /// </summary>
        /// <param name="l_connectorByOpenScriptName"></param>
        /// <remarks></remarks>
        public static string ReadConnectorByOpenScriptRegistry(string l_connectorByOpenScriptName)
        {
            Object a_result2 = new Object();
            try
            {
                // Opened read-only, so no write rights to HKLM are needed here.
                using (RegistryKey HKeyLM = Registry.LocalMachine.OpenSubKey(string.Format(@"{0}\{1}\{2}", cst_KeyRegistry_Software, cst_KeyRegistry_ValnetiaDataPlug, cst_KeyRegistry_ValnetiaDataPlugSettings)))
                {
                    if (HKeyLM != null)
                    {
                        // A missing key and a missing value both yield string.Empty, so the caller
                        // cannot tell them apart. A DWORD value comes back as its decimal text via
                        // ToString.
                        a_result2 = HKeyLM.GetValue(string.Format("VERSION_{0}", l_connectorByOpenScriptName.ToUpper()));
                        if (a_result2 != null)
                        {
                            return a_result2.ToString();
                        }
                    }
                }
                return string.Empty;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Only the presence of the TechKey value matters here, and its content is not checked. Any
        /// registry error reads as absent.
        /// </summary>
        public static bool TechKeyExist()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);
                if (RK != null)
                    if (RK.GetValue("TechKey") != null)
                        return true;
            }
            catch
            {
            }
            return false;
        }
        public static bool IsTechMode()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("TechKey");
                    if (o != null)
                    {
                        // The expected text changes every day. It is the sum of today's year,
                        // month and day times 1234, written in decimal; for example, a sum of 2040
                        // gives 2517360.
                        int k = (System.DateTime.Today.Year + System.DateTime.Today.Month + System.DateTime.Today.Day) * 1234;
                        string s = o.ToString();
                        string t = k.ToString();

                        // The stored text must match exactly. A DWORD holding that number also
                        // matches because ToString yields the same digits, but leading zeros or
                        // spaces do not.
                        return s.CompareTo(t) == 0 ? true : false;
                    }
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Like the other switch readers, it is on only when the value's text is exactly "1".
        /// REG_SZ "1" and DWORD 1 both qualify, while "true", "yes" or " 1" read as off.
        /// </summary>
        public static bool UserPasswordMappingIsEnabled()
        {
            try
            {
                // In a 32-bit process on 64-bit Windows, Registry.LocalMachine reads the
                // redirected WOW6432Node view, so the value must exist there for such a process to
                // see it.
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("EnableUserPasswordMapping");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Off when the Quotations value is absent, unreadable or anything other than "1".
        /// </summary>
        public static bool QuotationIsEnabled()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("Quotations");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// The key is reopened on every call, so a registry change takes effect the next time this
        /// is asked, without a restart.
        /// </summary>
        public static bool MultiInstanceIsEnabled()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("EnableMultiInstance");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Same "1"-only rule as above, with false as the default.
        /// </summary>
        public static bool ProductStateMappingIsEnabled()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("EnableProductStateMapping");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Off unless SandBox is exactly "1"; a registry error also yields false.
        /// </summary>
        public static bool IsSandBox()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("SandBox");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Default false; a value such as "0" or "yes" also leaves it off.
        /// </summary>
        public static bool VerifyOrderTaxDetails()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("VerifyOrderTaxDetails");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            return false;
        }


        /// <summary>
        /// A DWORD or a numeric string such as "5000" converts to 5000. Text like "abc" or a number
        /// beyond Int32 makes Convert.ToInt32 throw, and the catch returns the default of 100000.
        /// Zero or negative values pass through unchecked.
        /// </summary>
        public static int GetRecordsToProcess()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("RecordsToProcess");
                    if (o != null)
                        return Convert.ToInt32(o);
                }
            }
            catch
            {
            }
            // default value
            return 100000;
        }

        /// <summary>
        /// Same conversion rules as GetRecordsToProcess, with the same 100000 default.
        /// </summary>
        public static int GetItemsPerPage()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("ItemsPerPage");
                    if (o != null)
                        return Convert.ToInt32(o);
                }
            }
            catch
            {
            }
            // default value
            return 100000;
        }

        /// <summary>
        /// Same conversion rules, but the fallback is 1000 rather than 100000.
        /// </summary>
        public static int GetSplitForEach()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("SplitForEach");
                    if (o != null)
                        return Convert.ToInt32(o);
                }
            }
            catch
            {
            }
            // default value
            return 1000;
        }

        /// <summary>
        /// Same "1"-only rule, with false as the default.
        /// </summary>
        public static bool IsPowerBoutiqueEnabled()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("EnablePowerBoutique");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Reads the value named TheardedSplash as spelled, so a value written under a differently
        /// spelled name is not seen.
        /// </summary>
        public static bool StartTheardedSplash()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);
                if (RK != null)
                {
                    Object o = RK.GetValue("TheardedSplash");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            return false;
        }


        /// <summary>
        /// Same "1"-only rule, with false as the default; a present "1" switches the behaviour on.
        /// </summary>
        public static bool IsBackupDisabledOnUpgrade()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("DisableBackupOnUpgrade");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Defaults to true only when the key or value is missing or unreadable. A present value
        /// other than "1", such as "0", turns it off.
        /// </summary>
        public static bool IsDisplayRunningTasks()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("DisplayRunningTasks");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            // default value
            return true;
        }

        /// <summary>
        /// Same as IsDisplayRunningTasks: true when absent, false for any present value other than
        /// "1".
        /// </summary>
        public static bool DisplayImages()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("DisplayImages");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            // default value
            return true;
        }
        /// <summary>
        /// Unlike the two readers above, absence gives false.
        /// </summary>
        public static bool CheckData()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("CheckData");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            // default value
            return false;
        }


        /// <summary>
        /// Constant true; no registry value is consulted, so callers get true whatever the
        /// configuration.
        /// </summary>
        public static bool IsDiscountRulesFile()
        {
            return true;
        }
        /// <summary>
        /// Same Int32 conversion rules as GetRecordsToProcess, falling back to 100000.
        /// </summary>
        public static Int32 DiscountRulesItemPerFile()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("DiscountRulesItemPerFile");
                    if (o != null)
                        return Convert.ToInt32(o);
                }
            }
            catch
            {
            }
            // default value
            return 100000;
        }
        /// <summary>
        /// Same conversion rules and 100000 default as DiscountRulesItemPerFile.
        /// </summary>
        public static Int32 ProductItemPerFile()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("ProductItemPerFile");
                    if (o != null)
                        return Convert.ToInt32(o);
                }
            }
            catch
            {
            }
            // default value
            return 100000;
        }
        /// <summary>
        /// Falls back to 0 rather than a positive count, so callers see zero whenever nothing
        /// usable is configured.
        /// </summary>
        public static Int32 ProductBatchUpload()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("ProductBatchUpload");
                    if (o != null)
                    {
                        return Convert.ToInt32(o);
                    }
                }
            }
            catch
            {
            }
            // default value
            return 0;
        }
        /// <summary>
        /// Same "1"-only rule, with false as the default.
        /// </summary>
        public static bool UploadProductOptions()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("UploadProductOptions");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            // default value
            return false;
        }


        /// <summary>
        /// Off unless UseDPOnline is exactly "1".
        /// </summary>
        public static bool UseDPOnline()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("UseDPOnline");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            // default value
            return false;
        }

        /// <summary>
        /// Reads the value named ResetBackOfficeData; off unless it is exactly "1".
        /// </summary>
        public static bool CanResetBackOfficeData()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valnetia", false);

                if (RK != null)
                {
                    Object o = RK.GetValue("ResetBackOfficeData");
                    if (o != null)
                        return o.ToString() == "1" ? true : false;
                }
            }
            catch
            {
            }
            // default value
            return false;
        }
    }
}
