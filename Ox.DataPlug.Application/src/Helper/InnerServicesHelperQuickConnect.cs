using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Classes;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Handler;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Helpers;
using Ox.WinCRUDServices.Services;
using OxConnectorEntity;
using DordeVel;
using DordeVel.UI;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.ServiceModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using DevExpress.XtraLayout;
using Ox.WinCRUDServices;
using OperationType = Ox.Sys.OxComponentModel.OxPlugIn.OperationType;

namespace Ox.DataPlug.Application.Helper
{
    /// <summary>
    /// Static state shared by every caller: the wizard-open flag and three lazily built caches,
    /// none of which this class ever resets.
    /// </summary>
    internal static class InnerServicesHelperQuickConnect
    {
        /// <summary>
        /// Set just before the wizard dialog is shown and cleared by its FormClosed handler, so it
        /// stays true for as long as ShowDialog is blocking.
        /// </summary>
        private static bool _welcomeWizardFormIsOpen = false;

        /// <summary>
        /// Matches a space followed by a parenthesised run of digits and a percent sign, for
        /// example " (40%)", which is the suffix OperationsExecutionProgressPercentage appends and
        /// later swaps out.
        /// </summary>
        public static readonly string RegexExecutionInProgressPercentage = @" \([0-9]+\%\)";

        /// <summary>
        /// Backing field for the AppId map; it stays null until the property below is read for the
        /// first time.
        /// </summary>
        private static Dictionary<string, AbstractPlugInIdentityEventsHandler> _connectorsAppIdPlugInHandlerDictionnary = null;
        /// <summary>
        /// Built once on first read. Each value comes from LoadPlugInHandler, so a handler not yet
        /// present in ConnectorManager.ConnectorRegistry at that moment is stored as null and stays
        /// null, since the map is never rebuilt.
        /// </summary>
        private static Dictionary<string, AbstractPlugInIdentityEventsHandler> ConnectorsAppIdPlugInHandlerDictionnary
        {
            get
            {
                // The null check is the only guard, so the first read fixes the contents for the
                // rest of the process.
                if (_connectorsAppIdPlugInHandlerDictionnary == null)
                {
                    //Se base sur les AppId des différents connecteurs => AppIdSystem dans constantes.xml.config connectors
                    //112afa085eaa418eba431a789ac3262c = EBP INDUSTRIE
                    //4cb01396abed4e7886ea8698296fa7d6 = SAGE GESTION COMMERCIALE i7 v9
                    //f24c03deb7a348a59a1852e883bdbc3d = SAGE GESTION COMMERCIALE 100c v3
                    //73bf2de9cd844a05a4d962cf2c65587e = SAGE GESTION COMMERCIALE 100c v5
                    //172a5cfffc7c4e60a3609020a52fba44 = SAGE GESTION COMMERCIALE 100c v6
                    //8205df41defc4c4f8c8bfec3b610eaa6 = SAGE GESTION COMMERCIALE 100c v7
                    //e986c660c648433ea4265c02a514a0c4 = SAGE GESTION COMMERCIALE 100c v8
                    _connectorsAppIdPlugInHandlerDictionnary = new Dictionary<string, AbstractPlugInIdentityEventsHandler>()
                    {
                         {"112afa085eaa418eba431a789ac3262c", LoadPlugInHandler<LoadPlugInEBP_Handler>()},
                         {"4cb01396abed4e7886ea8698296fa7d6", LoadPlugInHandler<LoadPlugIn_SageFR_i7_v9_Handler>() },
                         {"f24c03deb7a348a59a1852e883bdbc3d", LoadPlugInHandler<LoadPlugInSageFR_100_c_v3_Handler>() },
                         {"73bf2de9cd844a05a4d962cf2c65587e", LoadPlugInHandler<LoadPlugInSageFR_100_c_v5_Handler>() },
                         {"172a5cfffc7c4e60a3609020a52fba44", LoadPlugInHandler<LoadPlugInSageFR_100_c_v6_Handler>() },
                         {"8205df41defc4c4f8c8bfec3b610eaa6", LoadPlugInHandler<LoadPlugInSageFR_100_c_v7_Handler>() },
                         {"e986c660c648433ea4265c02a514a0c4", LoadPlugInHandler<LoadPlugInSageFR_100_c_v8_Handler>() },
                    };
                }
                return _connectorsAppIdPlugInHandlerDictionnary;
            }
        }

        /// <summary>
        /// Reverse lookup from a handler instance to its AppId key; returns null for a null handler
        /// or one that is not among the map's values.
        /// </summary>
        public static string PlugInHandlerToAppId(AbstractPlugInIdentityEventsHandler handler)
        {
            // ContainsValue and the FirstOrDefault below both match on equality of the handler
            // object, so only the exact instance held in the map is found, not another instance of
            // the same type.
            if (handler != null && ConnectorsAppIdPlugInHandlerDictionnary.ContainsValue(handler))
            {
                // When two keys hold the same handler, the first entry in enumeration order wins.
                return ConnectorsAppIdPlugInHandlerDictionnary.FirstOrDefault(dic => dic.Value == handler).Key;
            }
            return null;
        }

        /// <summary>
        /// Forward lookup from an AppId to its handler. A null or unknown appId returns null, and
        /// so does a known key whose stored handler was null when the map was built.
        /// </summary>
        public static AbstractPlugInIdentityEventsHandler AppIdToPlugInHandler(string appId)
        {
            // The null test comes first because Dictionary.ContainsKey throws
            // ArgumentNullException on a null key.
            if (appId != null && ConnectorsAppIdPlugInHandlerDictionnary.ContainsKey(appId))
            {
                return ConnectorsAppIdPlugInHandlerDictionnary[appId];
            }
            return null;
        }

        /// <summary>
        /// Cache from handler type to the registry instance found for it. Only successful lookups
        /// are stored, so a type that was missing gets searched for again on the next call.
        /// </summary>
        public static Dictionary<Type, AbstractPlugInIdentityEventsHandler> _PluginHandlerDictionnary;

        /// <summary>
        /// Returns the instance of T held in ConnectorManager.ConnectorRegistry, or null when the
        /// registry is null or empty or holds no object whose runtime type is exactly T.
        /// </summary>
        public static T LoadPlugInHandler<T>() where T : AbstractPlugInIdentityEventsHandler
        {
            // Created lazily so the first call from any path, whether the AppId map,
            // PluginAssemblyPath or the SageOM100 helpers, sets up the cache.
            if (_PluginHandlerDictionnary == null)
                _PluginHandlerDictionnary = new Dictionary<Type, AbstractPlugInIdentityEventsHandler>();

            // The registry is searched only on a cache miss and only when it holds entries, so
            // calls made before connectors are registered return null without caching anything.
            if (!_PluginHandlerDictionnary.ContainsKey(typeof(T)) && ConnectorManager.ConnectorRegistry != null && ConnectorManager.ConnectorRegistry.Count > 0)
            {
                // Compares GetType() with typeof(T), so an instance of a subclass of T does not
                // match.
                var handler = ConnectorManager.ConnectorRegistry.Values.FirstOrDefault(p => p.GetType() == typeof(T));
                if (handler != null)
                    _PluginHandlerDictionnary.Add(typeof(T), handler);
            }

            AbstractPlugInIdentityEventsHandler loadedHandler;
            // The cast cannot fail, because an entry is stored only under the exact runtime type
            // of its value.
            return _PluginHandlerDictionnary.TryGetValue(typeof(T), out loadedHandler) ? (T)loadedHandler : null;
        }

        /// <summary>
        /// Marks each installed connector's Load flag and saves into
        /// Settings.Default.LoadedConnectors the ConnectorTags of the connectors marked not to
        /// load. Example: installed A (tag X) and B (tag Y), with connectorToLoad set to B's AppId:
        /// X is added and A.Load becomes false, then B is skipped and B.Load stays true, and the
        /// setting holds only X. With connectorToLoad null, every tag is added and every Load is
        /// false.
        /// </summary>
        public static void UpdateUnloadConnectorsSettings(string connectorToLoad = null)
        {
            // Tags of the connectors that are not the one to load; it doubles as the duplicate
            // check for tags shared by several handlers.
            List<string> loadedConnectors = new List<string>();
            // A null or unknown AppId yields a null handler, which no installed connector equals,
            // so nothing is kept loaded.
            var connectorToLoadHandler = AppIdToPlugInHandler(connectorToLoad);
            // ConnectorsInstalled returns null when no modules or no registry entries are present:
            // then no connector is marked.
            foreach (var connector in ConnectorsInstalled ?? new List<AbstractPlugInIdentityEventsHandler>())
            {
                // The list is checked while it is still growing, so a connector's flag only
                // reflects tags seen up to and including itself in enumeration order.
                if (!loadedConnectors.Contains(connector.ConnectorTag) && connector != connectorToLoadHandler)
                    loadedConnectors.Add(connector.ConnectorTag);

                // A connector whose tag was already added by an earlier handler is set to not
                // load, even when it is the requested one.
                connector.Load = !loadedConnectors.Contains(connector.ConnectorTag);
            }
            // The stored setting is replaced, not merged, and Save persists it right away.
            Settings.Default.LoadedConnectors.Clear();
            Settings.Default.LoadedConnectors.AddRange(loadedConnectors.ToArray());
            Settings.Default.Save();
        }

        /// <summary>
        /// Registry handlers that are licensed and present on disk, excluding the [EXCEL] and
        /// [TALEND] modules. A [UK-SAGE-50] handler is added whenever that module is licensed,
        /// without the on-disk check. Returns null, not an empty list, when modules or the registry
        /// are missing or empty.
        /// </summary>
        public static List<AbstractPlugInIdentityEventsHandler> ConnectorsInstalled
        {
            get
            {
                List<AbstractPlugInIdentityEventsHandler> connectorsInstalled = null;
                // Each guard prevents a NullReferenceException further down, and the Length and
                // Count tests make an empty module set or registry give null.
                if (InnerServicesHelper.Modules != null && InnerServicesHelper.Modules.Modules.Length > 0 && ConnectorManager.ConnectorRegistry != null && ConnectorManager.ConnectorRegistry.Values != null && ConnectorManager.ConnectorRegistry.Values.Count > 0)
                {
                    string[] excluded = new[] { "[EXCEL]", "[TALEND]" };
                    // The second half of the OR skips PlugInIsLoadedAndAuthorized and the
                    // exclusion list for this one module name.
                    connectorsInstalled = ConnectorManager.ConnectorRegistry.Values.Where(c => (PlugInIsLoadedAndAuthorized(c) && !excluded.Contains(c.ConnectorModuleName)) || (InnerServicesHelper.Modules.Contains("[UK-SAGE-50]") && (c.ConnectorModuleName == "[UK-SAGE-50]"))).ToList();
                }
                return connectorsInstalled;
            }
        }

        /// <summary>
        /// True only when the handler is non-null, its module name is licensed, and AssemblyPath
        /// builds a non-empty path to a file that exists.
        /// </summary>
        private static bool PlugInIsLoadedAndAuthorized(AbstractPlugInIdentityEventsHandler handler)
        {
            // Short-circuit order matters: a null handler stops before ConnectorModuleName is
            // read, and an empty path stops before FilesUtils.Exists is called.
            return handler != null && InnerServicesHelper.Modules.Contains(handler.ConnectorModuleName) &&
                   !String.IsNullOrEmpty(AssemblyPath(handler)) && IxdeNia.Sys.Utils.FilesUtils.Exists(AssemblyPath(handler));
        }

        /// <summary>
        /// Requires both the Spanish default language and a licensed, present
        /// LoadPlugIn_SageES_Murano_Handler; either condition alone gives false.
        /// </summary>
        public static bool SageESInstalled
        {
            get
            {
                // Can be null when the registry lacks this type; PlugInIsLoadedAndAuthorized then
                // returns false.
                AbstractPlugInIdentityEventsHandler handler = LoadPlugInHandler<LoadPlugIn_SageES_Murano_Handler>();
                return Settings.Default.SoftDefaultLanguage == LanguageEnum.es && PlugInIsLoadedAndAuthorized(handler);
            }
        }

        /// <summary>
        /// Same rule as SageESInstalled but for English and LoadPlugIn_SageUK_200_2021_Handler.
        /// </summary>
        public static bool SageUKInstalled
        {
            get
            {
                AbstractPlugInIdentityEventsHandler handler = LoadPlugInHandler<LoadPlugIn_SageUK_200_2021_Handler>();
                return Settings.Default.SoftDefaultLanguage == LanguageEnum.en && PlugInIsLoadedAndAuthorized(handler);
            }
        }

        #region Sage OM 100 versions

        /// <summary>
        /// Returns the members of allInstalledConnectorsList that are one of the six object-library
        /// handler types, keeping the input list's order. An empty result is an empty list, never
        /// null.
        /// </summary>
        public static List<AbstractPlugInIdentityEventsHandler> SageOM100ToCheckList(List<AbstractPlugInIdentityEventsHandler> allInstalledConnectorsList)
        {
            List<AbstractPlugInIdentityEventsHandler> sageOMToBeChecked = new List<AbstractPlugInIdentityEventsHandler>();

            //Liste de tous les PlugIns Sage100 à vérifier
            List<AbstractPlugInIdentityEventsHandler> pluginSage100ToCheckList = new List<AbstractPlugInIdentityEventsHandler>();

            // LoadPlugInHandler can return null for types missing from the registry, so the
            // candidate list can hold nulls until the filter below.
            pluginSage100ToCheckList.Add(LoadPlugInHandler<LoadPlugIn_SageFR_i7_v9_Handler>());
            pluginSage100ToCheckList.Add(LoadPlugInHandler<LoadPlugInSageFR_100_c_v3_Handler>());
            pluginSage100ToCheckList.Add(LoadPlugInHandler<LoadPlugInSageFR_100_c_v5_Handler>());
            pluginSage100ToCheckList.Add(LoadPlugInHandler<LoadPlugInSageFR_100_c_v6_Handler>());
            pluginSage100ToCheckList.Add(LoadPlugInHandler<LoadPlugInSageFR_100_c_v7_Handler>());
            pluginSage100ToCheckList.Add(LoadPlugInHandler<LoadPlugInSageFR_100_c_v8_Handler>());

            List<AbstractPlugInIdentityEventsHandler> loadPlugInSage100HandlerFinalList = new List<AbstractPlugInIdentityEventsHandler>();
            // Drops nulls and duplicate instances, so the membership test that follows works on
            // distinct, non-null handlers only.
            pluginSage100ToCheckList.ForEach(handler =>
            {
                if (handler != null && !loadPlugInSage100HandlerFinalList.Contains(handler))
                {
                    loadPlugInSage100HandlerFinalList.Add(handler);
                }
            });

            //Vérification par rapport à la liste des PlugIns installés des Sages 100 Plugins à vérifier
            List<AbstractPlugInIdentityEventsHandler> sage100PlugInsToBeChecked = allInstalledConnectorsList.FindAll(handler => loadPlugInSage100HandlerFinalList.Contains(handler));

            // The matches are copied only when IsElementListe accepts the list; otherwise the
            // empty list created at the top is returned.
            if (CollectionUtils.IsElementListe(sage100PlugInsToBeChecked))
            {
                sageOMToBeChecked.AddRange(sage100PlugInsToBeChecked);
            }

            return sageOMToBeChecked;
        }

        /// <summary>
        /// Returns the FileVersion string of the DLL mapped to the handler, or null when that file
        /// does not exist.
        /// </summary>
        public static string SageOMVersion100(AbstractPlugInIdentityEventsHandler handler)
        {
            string sageOM100PathFileName = string.Empty;
            string sageOM100Version = string.Empty;
            // Both values start empty and stay empty for handler types with no mapping, which
            // leaves the path below equal to the common program files folder itself.
            SageOM100PathFileNameVersion(ref sageOM100PathFileName, ref sageOM100Version, handler);

            // Plain concatenation works because every mapped file name starts with a backslash,
            // for example CommonProgramFiles + @"\Sage\Objets métiers\objets100c.dll".
            var path = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + sageOM100PathFileName;
            if (File.Exists(path))
            {
                // FileVersion can be null when the file carries no version resource, so callers
                // may get null even for an existing file.
                return FileVersionInfo.GetVersionInfo(path).FileVersion;
            }
            // Also reached for unmapped handlers, since File.Exists returns false for a directory
            // path.
            return null;
        }

        /// <summary>
        /// True only when the mapped DLL exists and its FileVersion text equals the expected
        /// version exactly.
        /// </summary>
        public static bool SageOM100IsInstalled(AbstractPlugInIdentityEventsHandler handler)
        {
            string sageOM100PathFileName = string.Empty;
            string sageOM100Version = string.Empty;
            SageOM100PathFileNameVersion(ref sageOM100PathFileName, ref sageOM100Version, handler);

            var path = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + sageOM100PathFileName;
            // This is a whole-string comparison, so for LoadPlugInSageFR_100_c_v5_Handler a file
            // reporting "5.00" passes while any other text, even one that starts with "5.00",
            // fails.
            if (File.Exists(path) && FileVersionInfo.GetVersionInfo(path).FileVersion == sageOM100Version)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lookup table shared by SageOMVersion100 and SageOM100IsInstalled that fills in the
        /// relative DLL path and the expected version text. The ref arguments are left as they were
        /// for any other handler type, including null.
        /// </summary>
        private static void SageOM100PathFileNameVersion(ref string sageOM100PathFileName, ref string sageOM100Version, AbstractPlugInIdentityEventsHandler handler)
        {
            // Tests run in sequence, so the first matching type decides the values.
            if (handler is LoadPlugInSageFR_100_c_v3_Handler)
            {
                sageOM100PathFileName = @"\Sage\Objets métiers\objets100c.dll";
                sageOM100Version = "3.10";
            }
            else if (handler is LoadPlugInSageFR_100_c_v5_Handler)
            {
                sageOM100PathFileName = @"\Sage\Objets métiers\objets100c.dll";
                sageOM100Version = "5.00";
            }
            else if (handler is LoadPlugInSageFR_100_c_v6_Handler)
            {
                sageOM100PathFileName = @"\Sage\Objets métiers\objets100c.dll";
                sageOM100Version = "6.00";
            }
            else if (handler is LoadPlugInSageFR_100_c_v7_Handler)
            {
                sageOM100PathFileName = @"\Sage\Objets métiers\objets100c.dll";
                sageOM100Version = "7.20";
            }
            else if (handler is LoadPlugInSageFR_100_c_v8_Handler)
            {
                sageOM100PathFileName = @"\Sage\Objets métiers\objets100c.dll";
                sageOM100Version = "8.05";
            }
            else if (handler is LoadPlugIn_SageFR_i7_v9_Handler)
            {
                // This type points at a different DLL name from the five 100c types, which all
                // share one file and differ only in expected version.
                sageOM100PathFileName = @"\Sage\Objets métiers\objets100.dll";
                sageOM100Version = "6.2";
            }
        }

        /// <summary>
        /// For each of the six object-library handler types: returns OK when the expected version
        /// is already present, otherwise hands over to CheckUpdateHelpers.CheckInstallSageOM with
        /// the handler's AppId, a package name, a setup file name and optional arguments. Any other
        /// handler, including null, returns OK, and an exception becomes an error result carrying
        /// its message.
        /// </summary>
        public static IResult CheckInstallSageOM100c(AbstractPlugInIdentityEventsHandler handler, OxBackgroundWorker installSageOM100cBackgroundWorker = null)
        {
            try
            {
                //Sage v3
                if (handler is LoadPlugInSageFR_100_c_v3_Handler)
                {
                    // The version check comes first so no install is started when the exact
                    // expected version is already in place.
                    if (SageOM100IsInstalled(handler))
                    {
                        return ResultServiceHelper.FormatNewResultOK();
                    }
                    // PlugInHandlerToAppId returns null when this handler instance is not in the
                    // AppId map; that null is passed on unchanged.
                    return CheckUpdateHelpers.CheckInstallSageOM(InnerServicesHelperQuickConnect.PlugInHandlerToAppId(handler), "Sage_OM_100c_v3.1.1", "Objets100c_311.exe", null, installSageOM100cBackgroundWorker);
                }
                else
                //Sage v5
                if (handler is LoadPlugInSageFR_100_c_v5_Handler)
                {
                    if (SageOM100IsInstalled(handler))
                    {
                        return ResultServiceHelper.FormatNewResultOK();
                    }
                    return CheckUpdateHelpers.CheckInstallSageOM(InnerServicesHelperQuickConnect.PlugInHandlerToAppId(handler), "Sage_OM_100c_v5", "Objets100c_500.exe", null, installSageOM100cBackgroundWorker);
                }
                else
                //Sage v6
                if (handler is LoadPlugInSageFR_100_c_v6_Handler)
                {
                    if (SageOM100IsInstalled(handler))
                    {
                        return ResultServiceHelper.FormatNewResultOK();
                    }
                    return CheckUpdateHelpers.CheckInstallSageOM(InnerServicesHelperQuickConnect.PlugInHandlerToAppId(handler), "Sage_OM_100c_v6", "Objets100c_600.exe", null, installSageOM100cBackgroundWorker);
                }
                else
                //Sage v7.2
                if (handler is LoadPlugInSageFR_100_c_v7_Handler)
                {
                    if (SageOM100IsInstalled(handler))
                    {
                        return ResultServiceHelper.FormatNewResultOK();
                    }
                    return CheckUpdateHelpers.CheckInstallSageOM(InnerServicesHelperQuickConnect.PlugInHandlerToAppId(handler), "Sage_OM_100c_v7.2", "Objets100c_720.exe", null, installSageOM100cBackgroundWorker);
                }
                else
                //Sage v8
                if (handler is LoadPlugInSageFR_100_c_v8_Handler)
                {
                    if (SageOM100IsInstalled(handler))
                    {
                        return ResultServiceHelper.FormatNewResultOK();
                    }
                    return CheckUpdateHelpers.CheckInstallSageOM(InnerServicesHelperQuickConnect.PlugInHandlerToAppId(handler), "Sage_OM_100c_v8.0.5", "Objets100c_805.exe", null, installSageOM100cBackgroundWorker);
                }
                else
                //Sage i7 v9
                if (handler is LoadPlugIn_SageFR_i7_v9_Handler)
                {
                    if (SageOM100IsInstalled(handler))
                    {
                        return ResultServiceHelper.FormatNewResultOK();
                    }
                    // Only this branch passes extra setup arguments, a "-key" option built with
                    // String.Format; the other branches pass null.
                    return CheckUpdateHelpers.CheckInstallSageOM(InnerServicesHelperQuickConnect.PlugInHandlerToAppId(handler), "Sage_OM_i7_v9", "Objets100_620.exe", String.Format("-key {0}", "<SAGE_OM_LICENSE_KEY>"), installSageOM100cBackgroundWorker);
                }

                // Reached for handler types outside the chain above, which therefore need no
                // object-library install.
                return ResultServiceHelper.FormatNewResultOK();
            }
            catch (Exception ex)
            {
                // The exception is turned into an error result, so callers get an IResult and
                // never a thrown exception from this method.
                return ResultServiceHelper.FormatNewError(ex.Message);
            }
        }

        /// <summary>
        /// Returns Data true when the selected version is installed, when no other listed version
        /// is installed, or when the list to check is empty. Returns Data false with an error
        /// message naming the other version and the selected handler when a different listed
        /// version is installed and the selected one is not.
        /// </summary>
        public static IDataResult<bool> IsNoOtherSageOMAlreadyInstalled(AbstractPlugInIdentityEventsHandler sage100PlugInSelected, List<AbstractPlugInIdentityEventsHandler> listPluginSage100ToCheck, List<AbstractPlugInIdentityEventsHandler> listPluginSage100CheckedList = null)
        {
            var pluginsSage100ToUninstall = new List<AbstractPlugInIdentityEventsHandler>();

            // An empty or rejected list skips every check and falls through to the true result at
            // the end.
            if (CollectionUtils.IsElementListe(listPluginSage100ToCheck))
            {
                // The selected handler's own version counts as installed only on an exact version
                // match, see SageOM100IsInstalled.
                if (SageOM100IsInstalled(sage100PlugInSelected))
                {
                    return ResultServiceHelper.NewDataResult(true, ResultServiceHelper.FormatNewResultOK());
                }
                else
                {
                    // The != test leaves the selected handler out, so only the other installed
                    // versions are collected.
                    pluginsSage100ToUninstall = listPluginSage100ToCheck.Where(handler => handler != sage100PlugInSelected && SageOM100IsInstalled(handler)).ToList();
                    if (CollectionUtils.IsElementListe(pluginsSage100ToUninstall))
                    {
                        //on supprime le plugin de la liste des plugins vérifiés, sinon il ne sera pas réinstallé
                        if (listPluginSage100CheckedList != null && listPluginSage100CheckedList.Contains(sage100PlugInSelected))
                        {
                            listPluginSage100CheckedList.Remove(sage100PlugInSelected);
                        }

                        // Only the first other installed version goes into the message, even when
                        // several are present; its version text can be null if SageOMVersion100
                        // finds no file.
                        var otherSageOM100Version = InnerServicesHelperQuickConnect.SageOMVersion100(pluginsSage100ToUninstall.FirstOrDefault());
                        // SR.UninstallSageOM gets the other version as its first argument and the
                        // selected handler's SRName as its second.
                        return ResultServiceHelper.NewDataResult(false, ResultServiceHelper.FormatNewError(String.Format(SR.UninstallSageOM, otherSageOM100Version, sage100PlugInSelected.SRName)));
                    }
                }
            }

            // Reached both when the list to check is empty and when no other version is installed.
            return ResultServiceHelper.NewDataResult(true, ResultServiceHelper.FormatNewResultOK());
        }

        #endregion

        /// <summary>
        /// Stored DataPlugMode of the current InnerServicesHelper.DataAccount; null when the select
        /// reports an error or when anything throws.
        /// </summary>
        public static int? DataPlugModeFromDataBase
        {
            get
            {
                try
                {
                    // The service is disposed by the using block whichever return path is taken.
                    using (AccountCRUDService accountService = new AccountCRUDService())
                    {
                        IDataResult<IDataAccount> dataResult = accountService.Select(InnerServicesHelper.DataAccount);
                        if (!dataResult.IsError)
                            return dataResult.Data.DataPlugMode;
                    }
                }
                catch
                {
                    // Every exception, including a null DataAccount or a failed connection,
                    // becomes null, so callers cannot tell a failure from a missing value.
                    return null;
                }

                return null;
            }
        }

        /// <summary>
        /// Same lookup as DataPlugModeFromDataBase but by account ID; uses the first row of the
        /// result and returns null when there is no row or when anything throws.
        /// </summary>
        public static int? DataPlugModeFromDataBaseByAccountId(int accountId)
        {
            try
            {
                using (AccountCRUDService accountService = new AccountCRUDService())
                {
                    using (IITCCritere critere = new ITCEqualExpression("ID", accountId))
                    {
                        var dataResult = accountService.Select(critere);
                        // The ID filter should give at most one row; if several come back, only
                        // the first is read.
                        if (dataResult.IsElementListe())
                        {
                            return dataResult[0].DataPlugMode;
                        }
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }


        /// <summary>
        /// Reads DefaultInstalledConnector from the first row matching the account ID; null when
        /// there is no row or an exception occurs.
        /// </summary>
        public static string DefaultConnectorFromDataBaseByAccountId(int accountId)
        {
            try
            {
                using (AccountCRUDService accountService = new AccountCRUDService())
                {
                    using (IITCCritere critere = new ITCEqualExpression("ID", accountId))
                    {
                        var dataResult = accountService.Select(critere);
                        if (dataResult.IsElementListe())
                        {
                            return dataResult[0].DefaultInstalledConnector;
                        }
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Same query as DataPlugModeFromDataBaseByAccountId, but with no try/catch, so database
        /// exceptions reach the caller.
        /// </summary>
        public static int? DataPlugModeFromAccountDataBases(int accountId)
        {
            using (AccountCRUDService accountService = new AccountCRUDService())
            {
                using (IITCCritere critere = new ITCEqualExpression("ID", accountId))
                {
                    var dataResult = accountService.Select(critere);
                    if (dataResult.IsElementListe())
                    {
                        return dataResult[0].DataPlugMode;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Default connector of the current DataAccount, or null when the select reports an error.
        /// Unlike DataPlugModeFromDataBase, exceptions are not caught here.
        /// </summary>
        public static string DefaultConnectorFromDataBase
        {
            get
            {
                using (AccountCRUDService accountService = new AccountCRUDService())
                {
                    IDataResult<IDataAccount> dataResult = accountService.Select(InnerServicesHelper.DataAccount);
                    if (!dataResult.IsError)
                    {
                        return dataResult.Data.DefaultInstalledConnector;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Saves the given connector as the account's default and switches the stored mode to
        /// Connector in the same update. Nothing is written when the select fails or yields no
        /// account, and the result of Update is not checked.
        /// </summary>
        public static void SaveDefaultInstalledConnector(string defaultConnector)
        {
            using (AccountCRUDService accountService = new AccountCRUDService())
            {
                using (IDataResult<IDataAccount> result = accountService.Select(InnerServicesHelper.DataAccount))
                {
                    if (!result.IsError)
                    {
                        IDataAccount account = result.ExtractData();
                        if (account != null)
                        {
                            // The mode is set together with the connector, so a stored default
                            // connector always comes with Connector mode when this method writes.
                            account.DataPlugMode = (int)DataPlugModeEnum.Connector; ;
                            account.DefaultInstalledConnector = defaultConnector;
                            accountService.Update(account);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the mode in three places in order: the application context, the cached
        /// InnerServicesHelper.DataAccount, then the database row for accountId.
        /// </summary>
        public static void SaveDataPlugMode(int accountId, DataPlugModeEnum newDataPlugMode)
        {
            // The in-memory values change before the database call, so they stay changed even if
            // the select or update below throws or finds no row.
            OxApplication.CurrentApplication.ContextApplication.DataPlugMode = newDataPlugMode;

            if (InnerServicesHelper.DataAccount != null)
            {
                InnerServicesHelper.DataAccount.DataPlugMode = (int)newDataPlugMode;
            }

            // The row is reloaded by ID instead of using the cached account, so accountId need not
            // match InnerServicesHelper.DataAccount.
            using (AccountCRUDService accountService = new AccountCRUDService())
            {
                using (IITCCritere critere = new ITCEqualExpression("ID", accountId))
                {
                    var dataResult = accountService.Select(critere);
                    if (dataResult.IsElementListe())
                    {
                        IDataAccount account = dataResult[0];
                        account.DataPlugMode = (int)newDataPlugMode;
                        accountService.Update(account);
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles the stored mode with the licensed modules at start-up. Nothing happens unless
        /// the stored mode is Connector; a null or different stored mode returns OK at once. When
        /// Cancel is chosen in the wizard, a warning with the text "Cancel" is returned; every
        /// other path returns OK.
        /// </summary>
        internal static IResult CheckConnectorConfigurationToLoad(OxForm parentForm = null)
        {
            // A null from DataPlugModeFromDataBase compares unequal to any int, so a failed read
            // skips the whole block.
            if (DataPlugModeFromDataBase == (int)DataPlugModeEnum.Connector)
            {

                // Connector mode must be stored in the database and also offered by modules,
                // language and plug-in files for the connector to be used.
                if (DataPlugModeFromModules == DataPlugModeEnum.Connector)
                {
                    OxApplication.CurrentApplication.ContextApplication.DataPlugMode = DataPlugModeEnum.Connector;
                    // A null from DefaultConnectorFromDataBase leaves PlugInToLoad empty, which
                    // sends the flow into the wizard branch below.
                    OxApplication.CurrentApplication.ContextApplication.PlugInToLoad = DefaultConnectorFromDataBase;

                    if (STRUtils.IsNullOrEmpty(OxApplication.CurrentApplication.ContextApplication.PlugInToLoad))
                    {
                        //if no connector loaded, it is the first Settings screen display
                        //normally does not read, implemented for safety in order not to block the application in the steering menu
                        if (!WelcomeWizardFormIsOpen)
                        {
                            // The open-wizard flag stops a second wizard from being opened while
                            // one is already showing; in that case the method simply returns OK.
                            if (ShowWelcomeForm(DataPlugQuickConnectStatesEnum.ChooseSolution, false, parentForm) == DialogResult.Cancel)
                            {
                                // Only Cancel is reported; any other dialog result falls through
                                // to OK.
                                return ResultServiceHelper.NewWarning("Cancel");
                            }
                        }
                    }
                    else
                    {
                        // A stored connector means setup was finished earlier, so the
                        // quick-connect state goes straight to Done.
                        OxApplication.CurrentApplication.ContextApplication.SetDataPlugQuickConnectState(DataPlugQuickConnectStatesEnum.Done);
                    }
                }
                else
                {
                    // The stored Connector mode is no longer backed by the modules, so the account
                    // is downgraded to NoSoftwareOffered in memory and in the database.
                    SaveDataPlugMode(InnerServicesHelper.DataAccount.Id, DataPlugModeEnum.NoSoftwareOffered);
                    if (!STRUtils.IsNullOrEmpty(OxApplication.CurrentApplication.ContextApplication.PlugInToLoad))
                    {
                        // PlugInToLoad here is whatever the context already held, since this
                        // branch does not set it; that AppId is passed on as the connector to keep
                        // loaded.
                        UpdateUnloadConnectorsSettings(OxApplication.CurrentApplication.ContextApplication.PlugInToLoad);
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        #region quick connect

        #region DataPlug Mode

        /// <summary>
        /// Connector mode needs three things: a licensed [FR-EBP-OL-PME] or [FR-SAGE-I7] module,
        /// French as the default language, and at least one of the seven connector plug-in
        /// assemblies present on disk. Any missing condition, or no module data at all, gives
        /// NoSoftwareOffered.
        /// </summary>
        public static DataPlugModeEnum DataPlugModeFromModules
        {
            get
            {
                if (InnerServicesHelper.Modules != null && InnerServicesHelper.Modules.Modules.Length > 0)
                {
                    // Without either of these two module tags, no language or file check is made.
                    if (!InnerServicesHelper.Modules.Contains("[FR-EBP-OL-PME]") && !InnerServicesHelper.Modules.Contains("[FR-SAGE-I7]"))
                        return DataPlugModeEnum.NoSoftwareOffered;

                    // Languages other than French fall through to NoSoftwareOffered even when the
                    // modules are licensed.
                    if (Settings.Default.SoftDefaultLanguage == LanguageEnum.fr)
                    {
                        string ebpPath = PluginAssemblyPath<LoadPlugInEBP_Handler>();

                        string sageFrI7v9Path = PluginAssemblyPath<LoadPlugIn_SageFR_i7_v9_Handler>();

                        string sageFr100c_v3Path = PluginAssemblyPath<LoadPlugInSageFR_100_c_v3_Handler>();
                        string sageFr100c_v5Path = PluginAssemblyPath<LoadPlugInSageFR_100_c_v5_Handler>();
                        string sageFr100c_v6Path = PluginAssemblyPath<LoadPlugInSageFR_100_c_v6_Handler>();
                        string sageFr100c_v7Path = PluginAssemblyPath<LoadPlugInSageFR_100_c_v7_Handler>();
                        string sageFr100c_v8Path = PluginAssemblyPath<LoadPlugInSageFR_100_c_v8_Handler>();

                        // The checks short-circuit on the first assembly found; PluginAssemblyPath
                        // returns an empty string for handlers that are not registered.
                        if (IxdeNia.Sys.Utils.FilesUtils.Exists(ebpPath) || IxdeNia.Sys.Utils.FilesUtils.Exists(sageFrI7v9Path) ||
                            IxdeNia.Sys.Utils.FilesUtils.Exists(sageFr100c_v5Path) || IxdeNia.Sys.Utils.FilesUtils.Exists(sageFr100c_v3Path)
                            || IxdeNia.Sys.Utils.FilesUtils.Exists(sageFr100c_v6Path) || IxdeNia.Sys.Utils.FilesUtils.Exists(sageFr100c_v7Path) || IxdeNia.Sys.Utils.FilesUtils.Exists(sageFr100c_v8Path))
                        {
                            return DataPlugModeEnum.Connector;
                        }
                    }
                }
                // Reached for missing modules, a non-French language, or no plug-in assembly
                // found.
                return DataPlugModeEnum.NoSoftwareOffered;
            }
        }

        /// <summary>
        /// Builds the plug-in assembly path as base directory + FriendlyName, then AssemblyFileName
        /// under it. Example: base "app\" with FriendlyName "Conn" and AssemblyFileName "Conn.dll"
        /// gives "app\Conn\Conn.dll". Returns an empty string for a null handler or either name
        /// empty; existence is not checked here.
        /// </summary>
        public static string AssemblyPath(AbstractPlugInIdentityEventsHandler handler)
        {
            if (handler != null && !string.IsNullOrEmpty(handler.FriendlyName) && !string.IsNullOrEmpty(handler.AssemblyFileName))
            {
                // BaseDirectory and FriendlyName are joined with +, not Path.Combine, so the
                // separator between them must already end BaseDirectory.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory + handler.FriendlyName, handler.AssemblyFileName);
            }
            return string.Empty;
        }

        /// <summary>
        /// Cache from handler type to assembly path; only non-empty paths are stored, so an
        /// unresolved type is looked up again on each call.
        /// </summary>
        public static Dictionary<Type, string> _PluginAssemblyPathDictionnary;

        /// <summary>
        /// Cached AssemblyPath for the registered handler of type T, or an empty string when T is
        /// not registered or its path cannot be built.
        /// </summary>
        public static string PluginAssemblyPath<T>() where T : AbstractPlugInIdentityEventsHandler
        {
            if (_PluginAssemblyPathDictionnary == null)
                _PluginAssemblyPathDictionnary = new Dictionary<Type, string>();

            // LoadPlugInHandler is called up to three times here, but after the first successful
            // lookup it answers from its own cache.
            if (!_PluginAssemblyPathDictionnary.ContainsKey(typeof(T)) && LoadPlugInHandler<T>() != null && !string.IsNullOrEmpty(AssemblyPath(LoadPlugInHandler<T>())))
                _PluginAssemblyPathDictionnary.Add(typeof(T), AssemblyPath(LoadPlugInHandler<T>()));


            string assemblyPath;
            // Empty string, not null, for a miss, which the callers in DataPlugModeFromModules
            // hand directly to FilesUtils.Exists.
            return _PluginAssemblyPathDictionnary.TryGetValue(typeof(T), out assemblyPath) ? assemblyPath : string.Empty;
        }

        /// <summary>
        /// Returns the SRName of the handler mapped to the AppId, or null when the AppId is unknown
        /// or its stored handler is null. A null argument makes ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public static string ConnectorNameTitle(string appIdConnecteur)
        {
            // The null test on the value is needed because the map can hold null handlers that
            // were not registered when it was built.
            if (ConnectorsAppIdPlugInHandlerDictionnary.ContainsKey(appIdConnecteur) &&
                ConnectorsAppIdPlugInHandlerDictionnary[appIdConnecteur] != null)
            {
                return ConnectorsAppIdPlugInHandlerDictionnary[appIdConnecteur].SRName;
            }
            return null;
        }

        /// <summary>
        /// Maps five specific AppIds to resource strings. Any other key, including keys present in
        /// the map without a branch here, returns null, and a null argument throws from
        /// ContainsKey.
        /// </summary>
        public static string ConnectorName(string appIdConnecteur)
        {
            if (ConnectorsAppIdPlugInHandlerDictionnary.ContainsKey(appIdConnecteur))
            {

                // The ContainsKey check only gates the comparisons; the returned text comes from
                // fixed resources, not from the stored handler, so a null handler does not matter
                // here.
                if (appIdConnecteur == "112afa085eaa418eba431a789ac3262c")
                {
                    return Ox.InternalConstants.Resources.SR.EBP;
                }
                else if (appIdConnecteur == "73bf2de9cd844a05a4d962cf2c65587e")
                {
                    return Ox.InternalConstants.Resources.SR.SageGC100cv5;
                }
                else if (appIdConnecteur == "172a5cfffc7c4e60a3609020a52fba44")
                {
                    return Ox.InternalConstants.Resources.SR.SageGC100cv6;
                }
                else if (appIdConnecteur == "8205df41defc4c4f8c8bfec3b610eaa6")
                {
                    return Ox.InternalConstants.Resources.SR.SageGC100cv7;
                }
                else if (appIdConnecteur == "4cb01396abed4e7886ea8698296fa7d6")
                {
                    return Ox.InternalConstants.Resources.SR.SageGC100i7v9;
                }
            }
            return null;
        }

        #endregion

        #region OxQuickConnect syncfusion

        /// <summary>
        /// Maps each wizard step to its embedded bitmap; a step with no branch returns null, so
        /// callers must handle a missing image.
        /// </summary>
        public static Bitmap LoadWelcomeWizardImage(WelcomeWizardStepsEnum welcomeWizardStepsEnum)
        {
            if (welcomeWizardStepsEnum == WelcomeWizardStepsEnum.Authentication)
            {
                return Properties.Resources.installation_Dataplug_authentification;
            }
            else if (welcomeWizardStepsEnum == WelcomeWizardStepsEnum.ChooseSolution)
            {
                return Properties.Resources.installation_Dataplug_mode_selection;
            }
            else if (welcomeWizardStepsEnum == WelcomeWizardStepsEnum.ChooseSageSolution)
            {
                return Properties.Resources.installation_Dataplug_connector_selection;
            }

            else if (welcomeWizardStepsEnum == WelcomeWizardStepsEnum.Execution)
            {
                return Properties.Resources.installation_Dataplug_execution;
            }

            else if (welcomeWizardStepsEnum == WelcomeWizardStepsEnum.Configuration)
            {
                return Properties.Resources.installation_Dataplug_configuration;
            }

            else if (welcomeWizardStepsEnum == WelcomeWizardStepsEnum.SendingItems)
            {
                return Properties.Resources.installation_Dataplug_import_articles;
            }

            else if (welcomeWizardStepsEnum == WelcomeWizardStepsEnum.SendingCustomers)
            {
                return Properties.Resources.installation_Dataplug_import_clients;
            }

            else if (welcomeWizardStepsEnum == WelcomeWizardStepsEnum.PullingOrders)
            {
                return Properties.Resources.installation_Dataplug_export_commandes;
            }

            else if (welcomeWizardStepsEnum == WelcomeWizardStepsEnum.StartOperation)
            {
                return Properties.Resources.installation_Dataplug_start_operation;
            }


            else if (welcomeWizardStepsEnum == WelcomeWizardStepsEnum.Done)
            {
                return Properties.Resources.installation_Dataplug_workinprogress;
            }
            return null;
        }

        /// <summary>
        /// Updates the progress bar caption from a coded value: -1 or below sets a preparation text
        /// chosen by setting type, 1 to 100 sets a percentage suffix, 101 restores the base text
        /// held in Tag, and 102 to 109, 111 and 201 to 203 set fixed upload texts. Zero and every
        /// other code leave the caption unchanged.
        /// </summary>
        public static void OperationsExecutionProgressPercentage(int progressPercentage, MarqueeProgressBarControl executionOperationProgressBar, DemoOperationsState operationState = null)
        {
            // With a null operationState nothing is written, even for negative codes.
            if (progressPercentage <= -1)
            {
                // Each text is assigned only when it differs from the current caption, so repeated
                // calls with the same code leave Text alone.
                if (operationState != null)
                {
                    if (operationState.SettingType == SettingType.ProductPlugInSetting)
                    {
                        if (executionOperationProgressBar.Text != SR.DemoDataProductsPreparationInProgress)
                            executionOperationProgressBar.Text = SR.DemoDataProductsPreparationInProgress;
                    }
                    else if (operationState.SettingType == SettingType.CustomerPlugInSetting)
                    {
                        if (executionOperationProgressBar.Text != SR.DemoDataCustomersPreparationInProgress)
                            executionOperationProgressBar.Text = SR.DemoDataCustomersPreparationInProgress;
                    }
                    else if (operationState.SettingType == SettingType.OrderPlugInSetting)
                    {
                        if (executionOperationProgressBar.Text != SR.DemoDataOrdersPreparationInProgress)
                            executionOperationProgressBar.Text = SR.DemoDataOrdersPreparationInProgress;
                    }
                    else if (operationState.SettingType == SettingType.ImagePlugInSetting)
                    {
                        if (executionOperationProgressBar.Text != SR.DemoDataImagesPreparationInProgress)
                            executionOperationProgressBar.Text = SR.DemoDataImagesPreparationInProgress;
                    }
                    else
                    {
                        if (executionOperationProgressBar.Text != SR.DemoDataPreparationInProgress)
                            executionOperationProgressBar.Text = SR.DemoDataPreparationInProgress;
                    }
                }
            }

            else if (progressPercentage > 0 &&
                    progressPercentage <= 100)
            {
                // Example: Text "Import" and 40 gives "Import (40%)"; a later call with 55 swaps
                // the matched suffix and gives "Import (55%)" instead of stacking a second suffix.
                var percentTag = " (" + progressPercentage + "%)";
                // A non-empty Tag holds the base caption, so resetting Text to it first drops any
                // suffix or fixed label before the percentage is applied.
                if (executionOperationProgressBar.Tag != null && !STRUtils.IsNullOrEmpty(executionOperationProgressBar.Tag.ToString()))
                    executionOperationProgressBar.Text = executionOperationProgressBar.Tag.ToString();
                // The pattern has no anchor and Regex.Replace replaces every match, so any " (n%)"
                // group inside the caption is rewritten, not only a trailing one.
                if (Regex.IsMatch(executionOperationProgressBar.Text, RegexExecutionInProgressPercentage))
                    executionOperationProgressBar.Text = Regex.Replace(executionOperationProgressBar.Text, RegexExecutionInProgressPercentage, percentTag, RegexOptions.None);
                else
                    executionOperationProgressBar.Text = executionOperationProgressBar.Text + percentTag;
            }
            else if (progressPercentage == 101)
            {
                // With an empty or null Tag there is no base text to restore, so the caption stays
                // as it is.
                if (executionOperationProgressBar.Tag != null && !STRUtils.IsNullOrEmpty(executionOperationProgressBar.Tag.ToString()))
                {
                    if (executionOperationProgressBar.Text != executionOperationProgressBar.Tag.ToString())
                        executionOperationProgressBar.Text = executionOperationProgressBar.Tag.ToString();
                }
            }
            else if (progressPercentage == 102)
            {
                // Codes from 102 upward are not percentages; each one selects a fixed caption, and
                // the order of these branches does not matter because every test is an exact
                // match.
                if (executionOperationProgressBar.Text != SR.DemoDataUploadRelatedItems)
                    executionOperationProgressBar.Text = SR.DemoDataUploadRelatedItems;
            }
            else if (progressPercentage == 103)
            {
                if (executionOperationProgressBar.Text != SR.DemoDataUploadRelatedItemOf)
                    executionOperationProgressBar.Text = SR.DemoDataUploadRelatedItemOf;
            }
            else if (progressPercentage == 106)
            {
                if (executionOperationProgressBar.Text != SR.DemoDataUploadfacets)
                    executionOperationProgressBar.Text = SR.DemoDataUploadfacets;
            }
            else if (progressPercentage == 104)
            {
                if (executionOperationProgressBar.Text != SR.DemoDataUploadHigherEndItems)
                    executionOperationProgressBar.Text = SR.DemoDataUploadHigherEndItems;
            }
            else if (progressPercentage == 105)
            {
                if (executionOperationProgressBar.Text != SR.DemoDataUploadLowerEndItems)
                    executionOperationProgressBar.Text = SR.DemoDataUploadLowerEndItems;
            }
            else if (progressPercentage == 109)
            {
                if (executionOperationProgressBar.Text != SR.DemoDataUploadPackages)
                    executionOperationProgressBar.Text = SR.DemoDataUploadPackages;
            }
            else if (progressPercentage == 107)
            {
                if (executionOperationProgressBar.Text != SR.DemoDataUploadRemoteURL)
                    executionOperationProgressBar.Text = SR.DemoDataUploadRemoteURL;
            }
            else if (progressPercentage == 111)
            {
                if (executionOperationProgressBar.Text != SR.DemoDataUploadDiscountRules)
                    executionOperationProgressBar.Text = SR.DemoDataUploadDiscountRules;
            }
            else if (progressPercentage == 108)
            {
                if (executionOperationProgressBar.Text != SR.DemoDataUploadBundles)
                    executionOperationProgressBar.Text = SR.DemoDataUploadBundles;
            }
            else if (progressPercentage == 202)
            {
                if (executionOperationProgressBar.Text != SR.DemoDataUploadUserShippingAddresses)
                    executionOperationProgressBar.Text = SR.DemoDataUploadUserShippingAddresses;
            }
            else if (progressPercentage == 201)
            {
                if (executionOperationProgressBar.Text != SR.DemoDataUploadUserDiscountRules)
                    executionOperationProgressBar.Text = SR.DemoDataUploadUserDiscountRules;
            }
            else if (progressPercentage == 203)
            {
                if (executionOperationProgressBar.Text != SR.DemoDataUploadUserPackagingPrices)
                    executionOperationProgressBar.Text = SR.DemoDataUploadUserPackagingPrices;
            }
        }

        /// <summary>
        /// Sets the ref label to an in-progress or finished text for specific setting type and
        /// operation type pairs, based on whether the status is Executing or DemoDataImported. Any
        /// other combination, and any account without a default connector, leaves the label as the
        /// caller passed it.
        /// </summary>
        public static void OperationsExecutionName(DemoOperationsState operationState, ref string label)
        {
            // Reads InnerServicesHelper.DataAccount without a null check, so the account must
            // already be loaded.
            if (!String.IsNullOrEmpty(InnerServicesHelper.DataAccount.DefaultInstalledConnector))
            {
                if (operationState.SettingType == SettingType.ProductPlugInSetting)
                {
                    // Import produit / Catalogue
                    if (operationState.OperationType == OperationType.ImportData)
                    {
                        if (operationState.OperationStatus == OperationStatus.Executing)
                        {
                            label = SR.DemoImportProductsInProgress;
                        }
                        else if (operationState.OperationStatus == OperationStatus.DemoDataImported)
                        {
                            label = SR.DemoImportProductsFinished;
                        }
                    }
                    // Export produit
                    else if (operationState.OperationType == OperationType.UploadDemoData)
                    {
                        if (operationState.OperationStatus == OperationStatus.Executing)
                        {
                            label = SR.DemoUploadProductsInProgress;
                        }
                        else if (operationState.OperationStatus == OperationStatus.DemoDataImported)
                        {
                            label = SR.DemoUploadProductsFinished;
                        }
                    }
                }
                else if (operationState.SettingType == SettingType.ImagePlugInSetting && operationState.OperationType == OperationType.UploadDemoData)
                {
                    if (operationState.OperationStatus == OperationStatus.Executing)
                    {
                        label = SR.DemoUploadImagesInProgress;
                    }
                    else if (operationState.OperationStatus == OperationStatus.DemoDataImported)
                    {
                        label = SR.DemoUploadImagesFinished;
                    }
                }
                else if (operationState.SettingType == SettingType.CustomerPlugInSetting)
                {
                    if (operationState.OperationType == OperationType.ImportData)
                    {
                        if (operationState.OperationStatus == OperationStatus.Executing)
                        {
                            label = SR.DemoImportCustomersInProgress;
                        }
                        else if (operationState.OperationStatus == OperationStatus.DemoDataImported)
                        {
                            label = SR.DemoImportCustomersFinished;
                        }
                    }
                    else if (operationState.OperationType == OperationType.UploadDemoData)
                    {
                        if (operationState.OperationStatus == OperationStatus.Executing)
                        {
                            label = SR.DemoUploadCustomersInProgress;
                        }
                        else if (operationState.OperationStatus == OperationStatus.DemoDataImported)
                        {
                            label = SR.DemoUploadCustomersFinished;
                        }
                    }
                }
                else if (operationState.SettingType == SettingType.OrderPlugInSetting)
                {
                    if (operationState.OperationType == OperationType.DownloadDemoData)
                    {
                        if (operationState.OperationStatus == OperationStatus.Executing)
                        {
                            label = SR.DemoDownloadOrdersInProgress;
                        }
                        else if (operationState.OperationStatus == OperationStatus.DemoDataImported)
                        {
                            label = SR.DemoDownloadOrdersFinished;
                        }
                    }
                    else if (operationState.OperationType == OperationType.ExportOrdering)
                    {
                        if (operationState.OperationStatus == OperationStatus.Executing)
                        {
                            label = SR.DemoExportOrdersInProgress;
                        }
                        else if (operationState.OperationStatus == OperationStatus.DemoDataImported)
                        {
                            label = SR.DemoExportOrdersInFinished;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the wizard modally and keeps the open flag in step with its lifetime; the form is
        /// disposed once ShowDialog returns.
        /// </summary>
        private static DialogResult ShowWelcomeForm(bool addSite, OxForm parentForm)
        {
            // The using block disposes the form after ShowDialog returns, which is after
            // FormClosed has already run.
            using (WelcomeWizardForm welForm = new WelcomeWizardForm(addSite, parentForm))
            {
                // Brings the wizard to the front once it is shown, which works with the public
                // overload sending the parent form to the back.
                welForm.Shown += (s, e) =>
                {
                    (s as WelcomeWizardForm).BringToFront();
                };

                // Set before ShowDialog because that call blocks until the dialog closes; code
                // running during the dialog then sees WelcomeWizardFormIsOpen as true.
                _welcomeWizardFormIsOpen = true;
                // Clears the flag first, so it is reset even if the event code below throws.
                welForm.FormClosed += (sen, ob) =>
                {
                    _welcomeWizardFormIsOpen = false;
                    //Normalement ne passe pas, mis pour la sécu pour ne pas bloqué l'appli quand la fermeture & close
                    try
                    {
                        if (OxApplication.CurrentApplication != null &&
                            OxApplication.CurrentApplication.ContextApplication != null &&
                            OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates == DataPlugQuickConnectStatesEnum.Closed)
                        {
                            // Raised only when the context state is already Closed; any exception
                            // from the guards or from DoEvent is swallowed, so closing the form
                            // cannot fail from here.
                            OxApplication.CurrentApplication.ContextApplication.DoEvent(DataPlugQuickConnectStatesEnum.Closed, welForm, null);
                        }
                    }
                    catch { }
                };


                // The dialog result is passed back unchanged; CheckConnectorConfigurationToLoad
                // treats Cancel specially.
                return welForm.ShowDialog();
            }
        }

        /// <summary>
        /// Read-only view of the flag kept by ShowWelcomeForm; CheckConnectorConfigurationToLoad
        /// reads it so that a second wizard is not opened.
        /// </summary>
        public static bool WelcomeWizardFormIsOpen
        {
            get
            {
                return _welcomeWizardFormIsOpen;
            }
        }

        /// <summary>
        /// Prepares the context for the wizard and then shows it: stores the requested
        /// quick-connect state, pushes the parent form back, hides the splash form, and opens the
        /// modal dialog.
        /// </summary>
        internal static DialogResult ShowWelcomeForm(DataPlugQuickConnectStatesEnum _dataPlugMainQuickConnectStatesEnum, bool addSite = false, OxForm parentForm = null)
        {
            // The state is stored before the wizard is constructed, so it is already in the
            // context when the form is created and shown.
            OxApplication.CurrentApplication.ContextApplication.SetDataPlugQuickConnectState(_dataPlugMainQuickConnectStatesEnum);
            parentForm?.SendToBack();
            // The splash form is hidden before the modal dialog opens, which keeps it from staying
            // on screen over the wizard.
            Program.HideSplashForm();
            return ShowWelcomeForm(addSite, parentForm);
        }

        /// <summary>
        /// Reloads the account row by ID and hands it to InnerServicesHelper.UpdateDataAccount;
        /// with no matching row nothing changes, and database exceptions reach the caller.
        /// </summary>
        public static void UpdateAccounts(int accountId)
        {
            using (AccountCRUDService accountService = new AccountCRUDService())
            {
                using (IITCCritere critere = new ITCEqualExpression("ID", accountId))
                {
                    var dataResult = accountService.Select(critere);
                    if (dataResult.IsElementListe())
                    {
                        // Only the first row is used; the ID filter should give at most one.
                        InnerServicesHelper.UpdateDataAccount(dataResult[0]);
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
