/*
 * Manages the script packages installed for the current account and the per-account settings that
 * point at them. InstalledScripts fills its static cache on first use through LoadAllCommands,
 * which reads every XML descriptor under the account's settings directory and keeps the ones whose
 * internal name passes the authorized-prefix filter. InstallScripts rebuilds that cache and the
 * settings. It extracts a zip to a temp folder, rewrites each script's XML through
 * EditConfigurationFile, copies the folders to the destination and saves the settings.
 * OpenScriptSetting keeps one settings object per account and reloads it when the identity's
 * account changes. The script cache and the settings cache are shared static state with no
 * locking; only DataAccount takes a lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using Valnetia.Framework.Compression;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using System.Threading;
using Ox.WinApplicationServices.Contracts;

namespace Valnetia.Framework.Script.Helper
{
    /// <summary>
    /// Every member is static, so the script cache, the settings object and the account record are
    /// shared by all callers in the process.
    /// </summary>
    public static class ScriptHelper
    {
        private static string _scriptPath;
        /// <summary>
        /// downloaded scripts folder from current user
        /// </summary>
        public static string ScriptPath
        {
            get
            {
                return _scriptPath;
            }
            set
            {
                _scriptPath = value;
            }
        }
        /// <summary>
        /// zip file scripts stocked in local
        /// </summary>
        private static Dictionary<string, Script> _installedScripts = null;
        /// <summary>
        /// Setting from Open script local from current user
        /// </summary>
        private static ScriptsSettings _openScriptSetting = null;
        /// <summary>
        /// List of Installed Scripts
        /// </summary>
        public static Dictionary<string, Script> InstalledScripts
        {
            get
            {
                // A null cache means the scripts have not been loaded yet. LoadAllCommands sets a
                // non-null dictionary before doing anything else, so after one load attempt an
                // empty result stays cached. It is only rebuilt when the property is set to null
                // or InstallScripts runs.
                if (_installedScripts == null)
                {
                    LoadAllCommands();
                }
                return _installedScripts;
            }
            set
            {
                _installedScripts = value;
            }
        }

        /// <summary>
        /// Load all downloaded scripts from workspace derectory of current user.(ScriptPath property)
        /// </summary>
        public static void LoadAllCommands()
        {
            // The dictionary is created before the existence checks, so each early return below
            // leaves an empty, non-null cache rather than a null one.
            _installedScripts = new Dictionary<string, Script>();
            try
            {
                Script command;
                // With no settings directory for the account, there are no installed scripts and
                // the cache stays empty.
                if (!Directory.Exists(Misc.OpenScriptSettingsDirectory(Identity.AccountId)))
                {
                    return;
                }

                // The search covers all subdirectories, so every *.xml file in the tree is treated
                // as a script descriptor. Files that fail to deserialize, or fail any later step
                // in the loop, are skipped by the inner catch.
                var directories = Directory.GetFiles(Misc.OpenScriptSettingsDirectory(Identity.AccountId), "*.xml", SearchOption.AllDirectories);

                if (directories.Length == 0)
                {
                    return;
                }

                foreach (string item in directories)
                {
                    try
                    {
                        command = new Script();
                        command = SerializationUtils.LoadObjectXML<Script>(item);
                        // The property queries the modules service again for every file. A null
                        // list means no filtering, and a first entry of "*" accepts everything.
                        // Otherwise the InternalName must start with one of the entries: with
                        // ["_Ox_Default_Script_"], "_Ox_Default_Script_Users" is kept and
                        // "Custom_Users" is skipped. An empty list makes the [0] index throw, and
                        // the inner catch then skips the file.
                        List<string> scriptsAuthorized = GetScriptsAuthorizedByValnetiaRights;

                        if (scriptsAuthorized != null)
                        {
                            if (scriptsAuthorized[0] != "*")
                            {
                                if(scriptsAuthorized.Find(args => command.InternalName.StartsWith(args)) == null)
                                {
                                    continue;
                                }
                            }
                        }
                        // Removing the file name leaves the folder path with its trailing
                        // separator. For example, "C:\S\A\script.xml" gives "C:\S\A\".
                        command.WorkingDirectory = item.Replace(Path.GetFileName(item), "");
                        command.ScriptFileName = Path.GetFileName(item);
                        // On a duplicate InternalName the first descriptor found keeps its slot
                        // and later ones are not stored.
                        if (_installedScripts != null && !_installedScripts.ContainsKey(command.InternalName))
                        {
                            _installedScripts.Add(command.InternalName, command);
                        }
                        // Descriptions are localized using the UI culture's two-letter code, such
                        // as "fr". A culture change therefore needs a reload, and
                        // refreshLanguageSettings then copies the new text into the settings.
                        command.InitializeLang(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
                    }
                    catch
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-file loop are rethrown as a plain Exception that
                // carries only the original message. By this point _installedScripts already holds
                // whatever was loaded.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// refresh Description properties after restart main of the app when active culture is changed
        /// </summary>
        public static void refreshLanguageSettings()
        {
            // Only the Products, Users and Orders lines are reconciled. A line whose script is no
            // longer installed is removed. Otherwise Name, Description and the argument
            // descriptions are copied from the installed script. Any exception aborts the rest of
            // the method silently, including the save at the end.
            try
            {
                // With no installed scripts, nothing is touched or saved, so lines that point at
                // missing scripts are kept.
                if (InstalledScripts.Count > 0)
                {
                    ScriptSettings scriptSettingLine = GetScriptSettingLine(ScriptTarget.Products);
                    if (scriptSettingLine != null)
                    {
                        // The line is removed from the same cached settings object that
                        // OpenScriptSetting returns, so the removal is persisted by the Save call
                        // below.
                        if (!InstalledScripts.ContainsKey(scriptSettingLine.InternalName)) { OpenScriptSetting.TargetSettings.Remove(scriptSettingLine); }
                        else
                        {
                            Script s = InstalledScripts[scriptSettingLine.InternalName];
                            if (s != null)
                            {
                                if (s.Description != scriptSettingLine.Description) { scriptSettingLine.Description = s.Description; }
                                if (s.Name != scriptSettingLine.Name) { scriptSettingLine.Name = s.Name; }
                                // Arguments are matched by position: the i-th setting argument
                                // gets the i-th script argument's description. If the setting
                                // holds fewer arguments than the script, the indexer throws and
                                // the catch ends the whole refresh without saving.
                                int i = 0;
                                foreach (var item in s.Arguments)
                                {
                                    if (scriptSettingLine.ScriptArguments[i] != null)
                                        scriptSettingLine.ScriptArguments[i].Description = item.Description;
                                    i++;
                                }
                            }
                        }
                    }
                    // Users gets the same reconcile steps as Products, applied to its own setting
                    // line.
                    ScriptSettings scriptSettingLineUser = GetScriptSettingLine(ScriptTarget.Users);
                    if (scriptSettingLineUser != null)
                    {
                        if (!InstalledScripts.ContainsKey(scriptSettingLineUser.InternalName)) { OpenScriptSetting.TargetSettings.Remove(scriptSettingLineUser); }
                        else
                        {
                            Script s = InstalledScripts[scriptSettingLineUser.InternalName];
                            if (s != null)
                            {
                                if (s.Description != scriptSettingLineUser.Description) { scriptSettingLineUser.Description = s.Description; }
                                if (s.Name != scriptSettingLineUser.Name) { scriptSettingLineUser.Name = s.Name; }
                                int i = 0;
                                foreach (var item in s.Arguments)
                                {
                                    if (scriptSettingLineUser.ScriptArguments[i] != null)
                                        scriptSettingLineUser.ScriptArguments[i].Description = item.Description;
                                    i++;
                                }
                            }
                        }
                    }

                    // Orders gets the same reconcile steps again, applied to its own setting line.
                    ScriptSettings scriptSettingLineOrder = GetScriptSettingLine(ScriptTarget.Orders);
                    if (scriptSettingLineOrder != null)
                    {
                        if (!InstalledScripts.ContainsKey(scriptSettingLineOrder.InternalName)) { OpenScriptSetting.TargetSettings.Remove(scriptSettingLineOrder); }
                        else
                        {
                            Script s = InstalledScripts[scriptSettingLineOrder.InternalName];
                            if (s != null)
                            {
                                if (s.Description != scriptSettingLineOrder.Description) { scriptSettingLineOrder.Description = s.Description; }
                                if (s.Name != scriptSettingLineOrder.Name) { scriptSettingLineOrder.Name = s.Name; }
                                int i = 0;
                                foreach (var item in s.Arguments)
                                {
                                    if (scriptSettingLineOrder.ScriptArguments[i] != null)
                                        scriptSettingLineOrder.ScriptArguments[i].Description = item.Description;
                                    i++;
                                }
                            }
                        }
                    }
                    // A single save covers the changes to all three targets.
                    OpenScriptSetting.Save();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Control if open script by target scriptTarget is activate.
        /// </summary>
        /// <returns></returns>
        public static bool OpenScriptByTargetIsActive(ScriptTarget scriptTarget, int accountId)
        {
            // This returns true only when the account's settings file exists and the line for the
            // target has Active set.
            if (OpenScriptSetting != null)
            {
                ScriptSettings settingLine = ScriptHelper.GetScriptSettingLine(scriptTarget);
                if (settingLine != null && settingLine.Active)
                {
                    return true;
                }
                return false;
            }
            return false;
        }


        /// <summary>
        /// return the setting line  of script target target
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static ScriptSettings GetScriptSettingLine(ScriptTarget target)
        {
            if (OpenScriptSetting != null)
            {
                // Find returns the first line with a matching target, so only one line per target
                // is ever seen here. The result is null when the settings file does not exist.
                return OpenScriptSetting.TargetSettings.Find(line => line.Target == target);
            }
            return null;
        }

        /// <summary>
        /// retour la ligne de setting par rapport a un script target donné et le key
        /// </summary>
        /// <param name="target"></param>
        /// <param name="InternalName"></param>
        /// <returns></returns>
        public static ScriptSettings GetScriptSettingLine(ScriptTarget target, string InternalName)
        {
            ScriptSettings settingLine = ScriptHelper.GetScriptSettingLine(target);
            // The internal name must match exactly. GetScriptVersion, by contrast, accepts a
            // substring.
            if (settingLine != null && settingLine.InternalName == InternalName)
            {
                return settingLine;
            }
            return null;
        }

        public static ScriptSettingArguments GetFirstScriptParameters(ScriptSettings scriptSettings)
        {
            // This returns the first argument, in list order, whose type is File, Log or Path, or
            // null if there is none. A null scriptSettings raises NullReferenceException.
            return scriptSettings.ScriptArguments.Find(args => args.ScriptType == ScriptType.File || args.ScriptType == ScriptType.Log || args.ScriptType == ScriptType.Path);
        }

        /// <summary>
        /// Return output parameter.
        /// </summary>
        /// <param name="settingsArg"></param>
        /// <returns></returns>
        public static string GetOutputPreFilledRelativePath(ScriptSettingArguments settingsArg)
        {
            // The result stays null when no argument is given or the parameter does not contain
            // the marker pattern.
            string relativePath = null;
            if (settingsArg != null)
            {
                // The greedy group captures everything between "#0#" and the last '#'. For
                // example, "#0#out\result.csv#" gives "out\result.csv", and "#0#a#b#" gives "a#b".
                // A null Parameter makes Regex.Match throw ArgumentNullException.
                Regex reg = new Regex(@"#0#(.*)#");
                var outputMatch = reg.Match(settingsArg.Parameter);
                if (outputMatch.Success)
                {
                    relativePath = outputMatch.Groups[1].Value;
                }
            }
            return relativePath;
        }

        /// <summary>
        /// AJoute dans le fichier de settings le chemin de sortie des fichier produit par OS
        /// </summary>
        /// <param name="_setting"></param>
        public static void SetOutputPreFilledRelativePath(ScriptsSettings _setting)
        {
            // For each target line, the first File argument with InputPreFilled and the first with
            // OutputPreFilled have ParameterEdited reset to the relative path taken from Parameter
            // when the edited value is not a usable absolute path. The settings are not saved
            // here, so the caller has to save them.
            if (_setting != null)
            {
                foreach (ScriptSettings targetSettings in _setting.TargetSettings)
                {
                    if (targetSettings != null)
                    {
                        var InputScriptsSettingsArg = targetSettings.ScriptArguments.Find(args => args.ScriptType == ScriptType.File && args.ScriptDirection == ScriptDirection.InputPreFilled);
                        if (InputScriptsSettingsArg != null)
                        {
                            // The input is reset when it is non-empty and the file is missing, its
                            // folder is missing, it is null, or its second character is not ':'.
                            // It is also reset when it is shorter than two characters. The null
                            // test comes before the ToCharArray tests, so short-circuiting
                            // prevents a null dereference. For example, an existing "D:\in\a.csv"
                            // is kept, "in\a.csv" is reset because its second character is 'n',
                            // and "" is reset because it is too short.
                            if ((!string.IsNullOrEmpty(InputScriptsSettingsArg.ParameterEdited) && !File.Exists(InputScriptsSettingsArg.ParameterEdited)) ||
                                (!string.IsNullOrEmpty(InputScriptsSettingsArg.ParameterEdited) && !Directory.Exists(Path.GetDirectoryName(InputScriptsSettingsArg.ParameterEdited))) ||
                                InputScriptsSettingsArg.ParameterEdited == null ||
                                (InputScriptsSettingsArg.ParameterEdited.ToCharArray().Length > 1 && InputScriptsSettingsArg.ParameterEdited.ToCharArray().GetValue(1).ToString() != ":") ||
                                InputScriptsSettingsArg.ParameterEdited.ToCharArray().Length < 2
                               )
                            {
                                InputScriptsSettingsArg.ParameterEdited = GetOutputPreFilledRelativePath(InputScriptsSettingsArg);
                            }
                        }

                        var OutputScriptsSettingsArg = targetSettings.ScriptArguments.Find(args => args.ScriptType == ScriptType.File && args.ScriptDirection == ScriptDirection.OutputPreFilled);
                        if (OutputScriptsSettingsArg != null)
                        {
                            // The output check has no file-existence test, only a folder test,
                            // because an output file does not have to exist yet. The remaining
                            // tests match the input case: null, no drive colon at position 1, or
                            // shorter than two characters.
                            if ((!string.IsNullOrEmpty(OutputScriptsSettingsArg.ParameterEdited) && !Directory.Exists(Path.GetDirectoryName(OutputScriptsSettingsArg.ParameterEdited))) ||
                                OutputScriptsSettingsArg.ParameterEdited == null ||
                                (OutputScriptsSettingsArg.ParameterEdited.ToCharArray().Length > 1 && OutputScriptsSettingsArg.ParameterEdited.ToCharArray().GetValue(1).ToString() != ":") ||
                                OutputScriptsSettingsArg.ParameterEdited.ToCharArray().Length < 2
                                )
                            {
                                OutputScriptsSettingsArg.ParameterEdited = GetOutputPreFilledRelativePath(OutputScriptsSettingsArg);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The OX Settings Of Open Script.
        /// </summary>
        public static ScriptsSettings OpenScriptSetting
        {
            get
            {
                // This returns null whenever the account's settings file is missing, even if a
                // cached object is still held.
                if (File.Exists(Misc.OpenScriptSettingsFileNameExist(Identity.AccountId)))
                {
                    // The settings are reloaded from disk when nothing is cached or the cached
                    // object belongs to a different account than the current identity.
                    if (_openScriptSetting == null
                        || (Identity != null && _openScriptSetting.AccountId != Identity.AccountId))
                        _openScriptSetting = ScriptsSettings.Load(Identity.AccountId);
                    return _openScriptSetting;
                }
                return null;

            }
            set
            {
                // Each assignment of a non-null value writes it straight to disk. Assigning null
                // only clears the cache, and the next get reloads from the file.
                _openScriptSetting = value;
                if (value != null)
                    value.Save();
            }
        }

        /// <summary>
        /// A null first argument always counts as different. Otherwise only InternalName and Active
        /// are compared, so changes to arguments, version or description are not detected.
        /// </summary>
        public static bool SettingIsDifferent(ScriptSettings settingSource1, ScriptSettings settingSource2)
        {
            if (settingSource1 != null)
            {
                if (settingSource1.InternalName != settingSource2.InternalName) { return true; }
                if (settingSource1.Active != settingSource2.Active) { return true; }
                return false;
            }
            return true;

        }

        /// <summary>
        /// This is the lock object that guards the lazy load and the replacement of dataAccount.
        /// </summary>
        private static object internalStaticObjectShync = new object();
        private static IDataAccount dataAccount;
        private static readonly string OpenScriptPluginName = "Open Script";

        public static IDataAccount DataAccount
        {
            get
            {
                // The lock makes concurrent first calls perform a single service request.
                lock (internalStaticObjectShync)
                {
                    if (dataAccount == null)
                    {
                        // A placeholder carrying only Id is queried through
                        // AccountCRUDService.Select. If the result is an error, the placeholder
                        // itself stays cached and is returned, so later calls do not retry.
                        dataAccount = new DataAccount();

                        using (AccountCRUDService proxy = new AccountCRUDService())
                        {
                            dataAccount.Id = Identity.AccountId;
                            using (IDataResult<IDataAccount> result = proxy.Select(dataAccount))
                            {
                                if (!result.IsError)
                                {
                                    dataAccount = result.ExtractData<IDataAccount>();
                                    return dataAccount;
                                }
                            }
                        }
                    }
                    return dataAccount;

                }
            }

            set
            {
                lock (internalStaticObjectShync)
                {
                    // Setting null forces a fresh service load on the next get.
                    dataAccount = value;
                }
            }
        }

        private static object InternalStaticObjectShync
        {
            get
            {
                if (internalStaticObjectShync == null)
                {
                    Interlocked.CompareExchange(ref internalStaticObjectShync, new object(), null);
                }
                return internalStaticObjectShync;
            }
        }
        public static IWSIdentity Identity
        {
            get
            {

                // The identity is read from the current principal on every access. Every
                // account-specific path and settings lookup in this class goes through its
                // AccountId.
                return OxSecurityPrincipal.Principal.Identity;
            }
        }
        /// <summary>
        /// Install Script from downloaded , decompressed and configured on current directory of concerned user.
        /// </summary>
        /// <param name="fileZipNamePath">compress zip file</param>
        /// <returns></returns>
        public static IDataResult<bool> InstallScripts(string fileZipNamePath, string repDestination, int accountId)
        {
            // The cache and the plugin's script list are cleared before the try block. Even a
            // failed install therefore leaves an empty, non-null cache that InstalledScripts will
            // not reload.
            if (_installedScripts != null)
            {
                _installedScripts.Clear();
                _installedScripts = null;
            }
            _installedScripts = new Dictionary<string, Script>();
            //PlugIn servise OpenScript
            PluginServicesHost.Instance.ClearInstalledScriptsList(OpenScriptPluginName);
            // Clearing the cached settings makes the OpenScriptSetting read below load fresh from
            // disk.
            _openScriptSetting = null;

            //File name zip Path decomoressed 
            string fileZipDestinationDirectory = string.Empty;
            // activeScript stays true only for a first install, when no settings lines exist. In
            // that case each script gets a new active line and the scheduler tasks are stopped.
            // Otherwise existing lines are kept and only updated or replaced by version inside
            // EditConfigurationFile.
            bool activeScript = true;
            try
            {
                Valnetia.Framework.Compression.Compression zipFile = new Valnetia.Framework.Compression.Compression();
                // The temp folder is named after the zip file without its extension. For example,
                // "C:\x\Scripts_v2.zip" gives "<temp>\Scripts_v2". The finally block deletes it.
                fileZipDestinationDirectory = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(fileZipNamePath));
                //create temp directory
                Directory.CreateDirectory(fileZipDestinationDirectory);
                //decompress zip.
                zipFile.DecompressToDirectory(fileZipNamePath, fileZipDestinationDirectory);
                //Control if decopressed file exist
                DirectoryInfo fileZipdestinationDirectoryInfo = new DirectoryInfo(fileZipDestinationDirectory);
                //Get directory form global repository directory decomoressed
                DirectoryInfo[] decompressedDirectories = fileZipdestinationDirectoryInfo.GetDirectories("*.*", SearchOption.TopDirectoryOnly);
                // Each top-level folder in the archive is one script package. An archive with no
                // folders changes neither settings nor files.
                if (decompressedDirectories.Length != 0)
                {
                    _openScriptSetting = OpenScriptSetting;

                    if (_openScriptSetting != null && _openScriptSetting.TargetSettings.Count > 0)
                    {
                        activeScript = false;
                    }
                    else
                    {
                        // A fresh settings object is built for the accountId argument rather than
                        // for Identity.AccountId.
                        _openScriptSetting = new ScriptsSettings(accountId);

                        PluginServicesHost.Instance.StopImmediateAllTasksScheduler(OpenScriptPluginName);
                    }

                    //for each repository on repository decomopressed
                    foreach (DirectoryInfo directoryInfo in decompressedDirectories)
                    {
                        //get XMl configuration file of the script
                        FileInfo[] fileXMLConfigurationInfo = directoryInfo.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
                        // Folders with zero or several top-level XML files are skipped. The edit
                        // runs before the copy so that the destination receives the rewritten XML,
                        // and the copy happens only if the edit returned true. The destination
                        // repDestination\<folder> is the same path written into WorkingDirectory.
                        if (fileXMLConfigurationInfo.Length == 1)
                        {
                            //Edit script configuration xml file;
                            if (EditConfigurationFile(fileXMLConfigurationInfo[0], directoryInfo, repDestination, activeScript))
                                DirectoryCopy(directoryInfo.FullName, Path.Combine(repDestination, directoryInfo.Name));
                        }
                    }
                    // Assigning through the setter saves the collected settings to disk.
                    OpenScriptSetting = _openScriptSetting;
                }
                // Success is reported as true with code 200, and any exception in the try block as
                // false with code 500 and the message.
                return new DataResultService<bool>(true, 200);
            }
            catch (Exception ex)
            {
                return new DataResultService<bool>(false, 500, ex.Message);
            }
            finally
            {
                // The temp folder is removed on both success and failure. If the deletion itself
                // throws, that exception escapes from finally.
                if (Directory.Exists(fileZipDestinationDirectory))
                {
                    Directory.Delete(fileZipDestinationDirectory, true);
                }
            }
        }
        /// <summary>
        /// The copy is recursive. Files that already exist at the destination are overwritten, and
        /// files only present at the destination are left in place.
        /// </summary>
        public static void DirectoryCopy(string sourceDirName, string destDirName)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            // The files of this folder are copied first, then each subfolder is copied by a
            // recursive call with the matching destination path.
            DirectoryInfo[] dirs = dir.GetDirectories();
            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.

            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                file.CopyTo(temppath, true);

            }
            // Copie Sous-repertoir

            foreach (DirectoryInfo subdir in dirs)
            {
                string temppath = Path.Combine(destDirName, subdir.Name);
                DirectoryCopy(subdir.FullName, temppath);
            }
        }

        /// <summary>
        /// Edit Script configuration file
        /// </summary>
        /// <param name="fileXMLInfo">File Script configurationinfo</param>
        /// <param name="directoryInfo">Source directory</param>
        /// <param name="_repDestination">Destination path where , the script is used for processing</param>
        /// <returns></returns>
        public static bool EditConfigurationFile(FileInfo fileXMLInfo, DirectoryInfo directoryInfo, string _repDestination, bool scriptSelectedByDefault)
        {

            // Returns false only when loading or saving the XML fails. Errors in the
            // version-update branch are swallowed by the inner catch and still lead to true.
            Script script = new Script();
            try
            {
                //editing attribue of the script
                script = SerializationUtils.LoadObjectXML<Script>(fileXMLInfo.FullName);
                // The script's identity comes from its folder name, not from the XML. This is the
                // key used for the cache and for the settings lines.
                script.InternalName = directoryInfo.Name;
                script.WorkingDirectory = Path.Combine(_repDestination, directoryInfo.Name);
                script.ScriptFileName = Path.GetFileName(fileXMLInfo.Name);
                // The cache is expected to be non-null here. InstallScripts creates it before
                // calling this method.
                if (_installedScripts != null && !_installedScripts.ContainsKey(script.InternalName))
                {
                    _installedScripts.Add(script.InternalName, script);
                }
                script.InitializeLang(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
                //save editing file
                if (scriptSelectedByDefault)
                {
                    script.ScriptSelected = scriptSelectedByDefault;
                }

                SerializationUtils.SaveObjectXML(fileXMLInfo.FullName, script);
                //adding in setting file

                if (scriptSelectedByDefault)
                {

                    // This relies on InstallScripts having set _openScriptSetting. If it is null,
                    // the call throws and the outer catch returns false.
                    _openScriptSetting.TargetSettings.Add(new ScriptSettings(script, true));
                    _openScriptSetting.ActiveScheduler = false;
                }
                else
                {
                    try
                    {
                        // The lookup goes through OpenScriptSetting, which in the non-default case
                        // returns the same object InstallScripts is editing. The Contains check
                        // confirms that the found line belongs to that object.
                        ScriptSettings scriptSt = ScriptHelper.GetScriptSettingLine(script.Target, script.InternalName);
                        if (scriptSt != null && _openScriptSetting.TargetSettings.Count > 0)
                        {
                            if (_openScriptSetting.TargetSettings.Contains(scriptSt))
                            {
                                // Only the major part is compared: the text before the first '.',
                                // or the whole string when there is no dot. For example, "3.2.1"
                                // gives "3".
                                string previousVersion = string.Empty;

                                if (!scriptSt.Version.IsNullOrEmpty())
                                    previousVersion = scriptSt.Version.Contains(".") ? scriptSt.Version.Split('.')[0] : scriptSt.Version;

                                string currentVersion = string.Empty;
                                if (!script.Version.IsNullOrEmpty())
                                    currentVersion = script.Version.Contains(".") ? script.Version.Split('.')[0] : script.Version;

                                if (!currentVersion.IsNullOrEmpty() && !previousVersion.IsNullOrEmpty())
                                {
                                    int intPreviousVersion = 0;
                                    int intCurrentVersion = 0;
                                    // A line is replaced only when both majors parse and the new
                                    // one is greater, and the name is not a default script. For
                                    // example, "2.5" to "3.0" replaces the line, while "3.1" to
                                    // "3.9" keeps it and only updates Version below.
                                    if (int.TryParse(previousVersion, out intPreviousVersion) && int.TryParse(currentVersion, out intCurrentVersion) && intPreviousVersion < intCurrentVersion
                                        && !scriptSt.InternalName.Contains("_Ox_Default_Script_"))
                                    {
                                        _openScriptSetting.TargetSettings.Remove(scriptSt);
                                        // The replacement line is inactive and is appended at the
                                        // end of the list. The event below passes the target's
                                        // task name so subscribers can remove the script from
                                        // their scheduler.
                                        _openScriptSetting.TargetSettings.Add(new ScriptSettings(script, false));

                                        string taskName = GetTaskNameFromScriptTarget(script.Target);
                                        if (!taskName.IsNullOrEmpty())
                                            OnDesactivatedScriptOnUpdateVersionEvent(taskName, script.InternalName); 
                                        return true;
                                    }
                                }

                                // When the line is not replaced, the user's settings are kept and
                                // only Version (when present) and AppId are refreshed.
                                if (!script.Version.IsNullOrEmpty())
                                    scriptSt.Version = script.Version;

                                scriptSt.AppId = script.AppId;
                            }
                        }
                    }
                    catch
                    {

                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This copies a setting line back onto a Script, the reverse of building a line from a
        /// script. It replaces the Arguments list.
        /// </summary>
        public static void CopyScriptSettingsToScript(ScriptSettings scriptSetting, Script script, bool active)
        {
            script.Description = scriptSetting.Description;
            script.WorkingDirectory = scriptSetting.WorkingDirectory;
            script.ExecutableFileName = scriptSetting.ExecutableFileName;
            script.Target = scriptSetting.Target;
            script.InternalName = scriptSetting.InternalName;
            script.Name = scriptSetting.Name;
            script.Version = scriptSetting.Version;

            List<ScriptArgument> args = new List<ScriptArgument>();
            int index = 0;
            foreach (var item in scriptSetting.ScriptArguments)
            {
                // Each argument's Index is its position as a string ("0", "1", …), and a null
                // ParameterEdited becomes an empty string.
                args.Add(new ScriptArgument()
                {
                    Parameter = item.Parameter,
                    Description = item.Description,
                    ParameterEdited = item.ParameterEdited == null ? string.Empty : item.ParameterEdited,
                    ScriptDirection = item.ScriptDirection,
                    ScriptType = item.ScriptType,
                    Index = index.ToString()
                });
                index++;
            }
            script.Arguments = args;
            script.ScriptSelected = active;

        }

        public static string GetTaskNameFromScriptTarget(ScriptTarget target)
        {
            // Only the Users, Products and Orders targets have a scheduler task. Any other target
            // yields an empty string, which callers test before raising the event.
            switch (target)
            {
                case ScriptTarget.Users: return "ImportUserTaskClient";
                case ScriptTarget.Products: return "ImportProductTaskClient";
                case ScriptTarget.Orders: return "ExportOrdersTaskClient";
            }

            return string.Empty;

        }

        private static void OnDesactivatedScriptOnUpdateVersionEvent(string taskName, string scriptInternalName)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot lead to invoking null.
            DesactivatedScriptFromScheduler handler = DesactivatedScriptOnUpdateVersionEvent;
            if (handler != null)
            {
                handler(taskName, scriptInternalName);
            }
        }
        public delegate void DesactivatedScriptFromScheduler(string taskName, string scriptInternalName);
        public static event DesactivatedScriptFromScheduler DesactivatedScriptOnUpdateVersionEvent;

        /// <summary>
        /// Check whether the settings of the current account hold three script lines
        /// </summary>
        /// <returns></returns>
        public static bool IsScheduleExcelDirectoryScriptsExist()
        {
            // This loads straight from disk, bypassing the cached OpenScriptSetting. It returns
            // true only for exactly three lines.
            ScriptsSettings scriptsSetting = ScriptsSettings.Load(Identity.AccountId);
            return scriptsSetting != null && scriptsSetting.TargetSettings.Count == 3;
        }

        /// <summary>
        /// Get  script Version form Zip File.
        /// </summary>
        /// <param name="ZipFileNameDirectoryInfo">compress zip file</param>
        /// <returns></returns>
        public static string GetScriptsVersionFormZipFile(DirectoryInfo ZipFileNameDirectoryInfo, string zipFullName, string InternalNamePattern)
        {

            // The archive is extracted the same way as in InstallScripts. The method returns the
            // Version of the first top-level folder that has exactly one XML file, in the order
            // GetDirectories yields them. It returns null when no folder qualifies or anything
            // throws.
            Script script = new Script();

            //File name zip Path decomoressed 
            string fileZipDestinationDirectory = string.Empty;
            try
            {
                Valnetia.Framework.Compression.Compression zipFile = new Valnetia.Framework.Compression.Compression();
                fileZipDestinationDirectory = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(ZipFileNameDirectoryInfo.FullName));
                //create temp directory
                Directory.CreateDirectory(fileZipDestinationDirectory);
                //decompress zip.
                zipFile.DecompressToDirectory(ZipFileNameDirectoryInfo.FullName, fileZipDestinationDirectory);
                //Control if decopressed file exist
                DirectoryInfo fileZipdestinationDirectoryInfo = new DirectoryInfo(fileZipDestinationDirectory);
                //Get directory form global repository directory decomoressed
                DirectoryInfo[] decompressedDirectories = fileZipdestinationDirectoryInfo.GetDirectories("*.*", SearchOption.TopDirectoryOnly);
                if (decompressedDirectories.Length != 0)
                {
                    //for each repository on repository decomopressed
                    foreach (DirectoryInfo directoryInfo in decompressedDirectories)
                    {
                        //get XMl configuration file of the script
                        FileInfo[] fileXMLConfigurationInfo = directoryInfo.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
                        if (fileXMLConfigurationInfo.Length == 1)
                        {
                            script = SerializationUtils.LoadObjectXML<Script>(fileXMLConfigurationInfo[0].FullName);
                            return script.Version;
                        }

                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
            finally
            {
                // The temp folder is deleted whether a version was found or not.
                if (Directory.Exists(fileZipDestinationDirectory))
                {
                    Directory.Delete(fileZipDestinationDirectory, true);
                }
            }
        }

        /// <summary>
        /// Get setting script version line
        /// </summary>
        /// <returns></returns>
        public static string GetScriptVersion(ScriptTarget target, string InternalNamePattern)
        {
            // Unlike the two-argument GetScriptSettingLine, this accepts a line whose InternalName
            // contains the pattern anywhere. For example, the pattern "_Ox_Default_Script_"
            // matches "_Ox_Default_Script_Orders".
            ScriptSettings scriptSettingLine = ScriptHelper.GetScriptSettingLine(target);
            if (scriptSettingLine != null && scriptSettingLine.InternalName.Contains(InternalNamePattern))
            {
                return scriptSettingLine.Version;
            }
            return null;
        }

        /// <summary>
        /// Get Scrits Authorized By Valnetia Rights
        /// </summary>
        public static List<string> GetScriptsAuthorizedByValnetiaRights
        {
            get
            {
                // The modules service is resolved from the root of the identity app domain, and
                // its list is returned as is. A null result, when the root is not a provider or
                // the service is missing, is what LoadAllCommands treats as no filtering.
                var appDomain = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;
                if (appDomain != null)
                {
                    var modulesService = appDomain.GetServiceProvider().GetService(typeof(IModulesService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as
                    IModulesService;

                    if (modulesService != null)
                    {
                        return modulesService.GetScriptsAuthorizedByValnetiaRights();

                    }
                    else
                    {
                        List<string> res = new List<string>();
                        res.Add("_Ox_Default_Script_");
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Crypter le password
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string Encrypt(string password)
        {
            // permet de créer un objet chaîne
            System.Text.StringBuilder m1 = new System.Text.StringBuilder();
            // RappelClé correspond à la clé dont vous vous servez pour
            // encoder votre mot de passe, ici la clé est de 13 caractères ou
            // caractéristiques, libre à vous de la modifier.
            int rappelCle = 13;
            // écrire une boucle qui va étudier chaque lettre du mot
            for (int mi = 0; mi < password.Length; mi++)
            {
                // Letters a–m and A–M move up by 13, n–z and N–Z move down by 13, and every other
                // character is unchanged. Applying the method twice therefore gives back the
                // input. For example, "Ab1" becomes "No1". A null password throws on Length.
                char lettre = password[mi];

                // si les lettres de votre mot sont de a à m
                if (lettre >= 'a' && lettre <= 'm')
                {
                    // on ajoute la valeur de la clé codée à la lettre
                    lettre = (char)(((ushort)lettre) + rappelCle);
                }
                //si les lettres de votre mot sont de A à M
                else
                    if (lettre >= 'A' && lettre <= 'M')
                    {
                        // on ajoute la valeur de la clé codée à la lettre
                        lettre = (char)(((ushort)lettre) + rappelCle);
                    }
                    else
                        //Si les lettres de votre mot sont de n à z
                        if (lettre >= 'n' && lettre <= 'z')
                        {
                            // on retire la valeur de la clé codée à la lettre
                            lettre = (char)(((ushort)lettre) - rappelCle);
                        }
                            //si les lettres de votre mot sont de N à Z
                        else
                            if (lettre >= 'N' && lettre <= 'Z')
                            {
                                // on retire la valeur de la clé codée à la lettre
                                lettre = (char)(((ushort)lettre) - rappelCle);
                            }
                // rajouter cette lettre cryptée à la chaîne de caractères finale
                m1.Append(lettre);
            }
            // retourner la valeur de m1 (le mot codé).

            return m1.ToString();

        }
    }
}
