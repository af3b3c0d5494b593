/*
 * Gives the OpenScript connector static access to the signed-in account, its script settings and
 * the host's module services. The account record is cached in a static field guarded by one lock
 * object. SetIdentityChanged swaps that record when the identity changes, then reloads the script
 * settings, commands and language settings for the new account. Most other members look up a
 * service through the current app domain's root provider. When no provider or service is available
 * they fall back to a fixed value, false, zero or null.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;
using Ox.ExcelConnector.Helpers;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Valnetia.Framework.Script;
using Valnetia.Framework.Script.Helper;
using Ox.WinApplicationServices.Contract;
using Ox.WinApplicationServices.Contracts;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;

#endregion

namespace Ox.OpenScript.Helper
{
    /// <summary>
    /// All members are static, so the cached account is shared by every caller in the app domain.
    /// </summary>
    static class InnerServicesHelper
    {
        #region Static Members
        /// <summary>
        /// Lock object for the cached account. The DataAccount accessors and SetIdentityChanged
        /// lock on this same instance, so a lazy load and an identity swap cannot interleave.
        /// </summary>
        private static object internalStaticObjectShync = new object();
        private static bool initOpenScript = Ox.ExcelConnector.Helpers.InnerServicesHelper.InitContextCallBack;

        /// <summary>
        /// Return name connector
        /// </summary>
        public static string ConnectorName
        {
            // The connector name is the application id reported by the current app domain
            // context's id provider, not a fixed string.
            get { return OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID(); }
        }


        /// <summary>
        /// Get valnetia account name
        /// </summary>
        /// <returns></returns>
        public static string ValnetiaAccountName()
        {
            // Reading DataAccount here can trigger the lazy account load on first use.
            return DataAccount.Name;
        }
        #endregion

        #region DataAccount
        static IDataAccount dataAccount;        // Represents the company or the data base and get information about it

        /// <summary>
        /// Get/Set DataAccount
        /// </summary>
        public static IDataAccount DataAccount
        {
            get
            {
                lock (internalStaticObjectShync)
                {
                    // Queries only when nothing is cached; once SetIdentityChanged or the setter
                    // has assigned a value, reads return it without a query.
                    if (dataAccount == null)        
                    {
                        dataAccount = new DataAccount();
                        using (var accountCrud = new AccountCRUDService())
                        {
                            // The lookup key is the current principal's account id, so the
                            // principal must be set before the first read.
                            dataAccount.Id = Identity.AccountId;
                            using (var triResult = accountCrud.Select(dataAccount))
                            {
                                // On an error result the new record holding only the Id stays
                                // cached, and later reads return it without querying again.
                                if (!triResult.IsError)
                                    dataAccount = triResult.ExtractData<IDataAccount>();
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
                    // Assigning null makes the next read load the account again from the current
                    // identity.
                    dataAccount = value;
                }
            }
        }
        #endregion

        #region Private Statics
        /// <summary>
        /// Returns the shared lock and creates it only if the field is null. CompareExchange
        /// installs the new object only while the field is still null, so racing callers all end up
        /// with the same instance.
        /// </summary>
        static object InternalStaticObjectShync
        {
            get 
            {
                if (InnerServicesHelper.internalStaticObjectShync == null)
                {
                    //Atomic operation
                    System.Threading.Interlocked.CompareExchange(ref InnerServicesHelper.internalStaticObjectShync, new object(), null);
                }
                return InnerServicesHelper.internalStaticObjectShync;
            }
        }
        #endregion

        #region InnerServicesHelper.Identity

        /// <summary>
        /// Identity of the current security principal
        /// </summary>
        public static IWSIdentity Identity
        {
            get { 
                // Read from the current security principal on every call, with no caching, so it
                // follows whatever principal is current.
                return OxSecurityPrincipal.Principal.Identity;
            }
        }

        /// <summary>
        /// Set identity for OxPrincipal and active all interval services like LogWriterService  
        /// </summary>
        /// <param name="identity"></param>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal static void SetIdentityChanged(IWSIdentity identity)
        {
            // Holding the lock keeps DataAccount readers from seeing the cache between being
            // cleared and reloaded.
            lock (InnerServicesHelper.InternalStaticObjectShync)
            {
                // Clears the cached account before loading the one for the new identity; it is
                // passed by reference so the static field itself is reset.
                ClassUtils.FreeAndNull(ref dataAccount);
                // Uses the account id of the identity passed in rather than the Identity property.
                dataAccount = GetAccountData(identity);

                ScriptsSettings script = ScriptHelper.OpenScriptSetting;
                if (script != null)
                {
                    // Recomputes the scheduler flag on the current settings: it stays false unless
                    // at least one registered task has an active setting, in which case it becomes
                    // true.
                    script.ActiveScheduler = false;

                    foreach (IOxScheduleTask tasks in OxRuntimeScheduler.GetRegisterTasks())
                    {
                        if (tasks.Setting.Active)
                        {
                            // This inner check means the settings are written back to
                            // OpenScriptSetting at most once, however many tasks are active.
                            if (!script.ActiveScheduler)
                            {
                                script.ActiveScheduler = true;
                                ScriptHelper.OpenScriptSetting = script;
                            }
                        }
                    }
                }
                // Replaces the settings object with the one loaded for the new account id, before
                // LoadAllCommands and the language refresh run.
                ScriptHelper.OpenScriptSetting = ScriptsSettings.Load(identity.AccountId);
                ScriptHelper.LoadAllCommands();

                ScriptHelper.refreshLanguageSettings();
            }
        }

        /// <summary>
        /// Using Acount Crud service to get data account information.
        /// </summary>
        /// <param name="identity">Weboffice identity.</param>
        /// <returns>Account Data.</returns>
        private static IDataAccount GetAccountData(IWSIdentity identity)
        {
            // Starts with a record holding only the id; if Select reports an error, this partial
            // record is returned instead of null.
            IDataAccount record = new DataAccount();
            AccountCRUDService crudService = new AccountCRUDService();

            try
            {
                record.Id = identity.AccountId;
                using (IDataResult<IDataAccount> result = crudService.Select(record))
                {
                    if (!result.IsError)
                    {
                        record = result.ExtractData<IDataAccount>();
                    }
                }

            }
            finally
            {
                // The finally releases the CRUD service even when Select throws, and the exception
                // still reaches the caller.
                ClassUtils.FreeAndNull(ref crudService);
            }

            return record;
        }

        #endregion

        #region Open Script

        /// <summary>
        /// Return whether the script settings are defined
        /// </summary>
        public static bool IsDefinedSettingConnector
        {
            get
            {
                // True once script settings have been loaded or assigned, for example by
                // SetIdentityChanged.
                return Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptSetting != null;
            }
        }

        /// <summary>
        /// Return list of activated scheduling tasks
        /// </summary>
        public static List<string> TasksActivatedAndScheduling
        {
            get
            {
                // Returns an empty list, never null, when no settings are loaded.
                List<string> tasks = new List<string>();

                if (Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptSetting != null)
                {
                    // Copies the registered tasks into a List so that Find can be used for each
                    // target setting.
                    List<IOxScheduleTask> lTasks = new List<IOxScheduleTask>(OxRuntimeScheduler.GetRegisterTasks());

                    foreach (ScriptSettings setting in  Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptSetting.TargetSettings)
                    {
                        // Matches each target setting to a registered task by the task name
                        // derived from its target; when nothing matches, task is null.
                        IOxScheduleTask task = lTasks.Find(args => args.Name == ScriptHelper.GetTaskNameFromScriptTarget(setting.Target));
                        // Skips default scripts (internal name containing "_Ox_Default_Script_"),
                        // targets without a registered task and tasks whose setting is inactive.
                        // Names are not deduplicated, so a task matched by two settings is added
                        // twice.
                        if ( !setting.InternalName.Contains("_Ox_Default_Script_") 
                            && task != null && task.Setting.Active) {

                            tasks.Add(task.Name);
                        }
                    }
                }

                return tasks;
            }
        }

        /// <summary>
        /// Return WinApplicationServices proxy  of  IViewEventsService
        /// </summary>
        public static IViewEventsService ViewEventsService
        {
            get {
                // The root of the identity app domain serves as a provider only if it implements
                // IOxProxyServiceProvider; otherwise the property yields null. A fresh lookup is
                // made on every read.
                IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;
                if (serviceProvider != null){
                    return serviceProvider.GetServiceProvider().GetService(typeof(IViewEventsService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IViewEventsService;
                }
                return null;
            }
        }

        /// <summary>
        /// Refresh the task scheduler with the activated tasks
        /// </summary>
        /// <param name="tasks">List of actived tasks</param>
        public static void SchedulerTaskEventsService(List<string> tasks) {
            IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;
            // If the root is not a proxy provider, or the scheduler service is missing, the
            // refresh is skipped without notice.
            if (serviceProvider != null){

                ISchedulerTaskEventsService  schedulerTaskEventsService = serviceProvider.GetServiceProvider().GetService(typeof(ISchedulerTaskEventsService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as ISchedulerTaskEventsService;
                if (schedulerTaskEventsService != null) {
                    // Passes the caller's list through unchanged, so it should already be
                    // filtered, for example by TasksActivatedAndScheduling.
                    schedulerTaskEventsService.RefreshTaskScheduler(tasks);
                }
            }
        }

        /// <summary>
        /// return if it's Open Script is installed
        /// </summary>
        public static bool OpenScriptIsActive
        {
            get
            {
                IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;

                if (serviceProvider != null)
                {
                    IModulesService serviceProxy = serviceProvider.GetServiceProvider().GetService(typeof(IModulesService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;
                    if (serviceProxy != null)
                    {
                        return serviceProxy.OpenScriptIsActive();
                    }
                }
                // Without a provider or modules service, OpenScript is reported as inactive.
                return false;
            }
        }

        /// <summary>
        /// return count of scripts registered for Factura+
        /// </summary>
        public static int ScriptsFacturaPlusCount
        {
            get
            {
                IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;

                if (serviceProvider != null)
                {
                    IModulesService serviceProxy = serviceProvider.GetServiceProvider().GetService(typeof(IModulesService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;

                    if (serviceProxy != null)
                    {
                        return serviceProxy.FacturaPlusScriptsCount();
                    }
                }

                // Zero when the modules service cannot be reached.
                return 0;
            }
        }

        /// <summary>
        /// return if it's Scheduler of OxScript and actived
        /// </summary>
        public static bool SchedulerIsActive
        {
            get
            {
                IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;

                if (serviceProvider != null)
                {
                    IModulesService serviceProxy = serviceProvider.GetServiceProvider().GetService(typeof(IModulesService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;
                    if (serviceProxy != null)
                    {
                        return serviceProxy.SchedulerIsActive();
                    }
                }
                // False when the modules service cannot be reached.
                return false;
            }
        }

        /// <summary>
        /// Asks the modules service whether this product is installed and reports false when the
        /// service cannot be reached.
        /// </summary>
        public static bool SageOneIsInstalled
        {
            get
            {
                IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;

                if (serviceProvider != null)
                {
                    IModulesService serviceProxy = serviceProvider.GetServiceProvider().GetService(typeof(IModulesService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;

                    if (serviceProxy != null)
                    {
                        return serviceProxy.SageOneIsInstalled();
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the modules service's menu configuration text, or the ExcelScheduled resource
        /// string when the service cannot be reached.
        /// </summary>
        public static string  ConnectorsByOpenScriptMenuConfiguration
        {
            get
            {
                IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;

                if (serviceProvider != null)
                {
                    IModulesService serviceProxy = serviceProvider.GetServiceProvider().GetService(typeof(IModulesService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;

                    if (serviceProxy != null)
                    {
                        return serviceProxy.MenuConfigConnectorByOpenScript();
                    }
                }

                return Resources.SR.ExcelScheduled;
            }
        }

        /// <summary>
        /// Get connector name
        /// </summary>
        /// <param name="appId">name of connector</param>
        /// <returns></returns>
        public static string GetAppIDName(string appId)
        {
            // A null or empty id maps to the Excel name without any service lookup. The same Excel
            // name is returned when the lookup fails.
            if (string.IsNullOrEmpty(appId))
            {
                return Resources.SR.Excel;
            }
            IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;

            if (serviceProvider != null)
            {
                
                // This lookup uses the GetService overload without the app domain argument, unlike
                // the other members.
                IModulesService serviceProxy = serviceProvider.GetServiceProvider().GetService(typeof(IModulesService)) as IModulesService;

                if (serviceProxy != null)
                {
                    return serviceProxy.GetAppIDName(appId);
                }
            }

            return Resources.SR.Excel;
        }

        /// <summary>
        /// return if connector is installed in the database
        /// </summary>
        /// <param name="connectorByOpenScript"></param>
        /// <returns></returns>
        internal static bool ConnectorByOpenScriptIsInstalled(Ox.WinCRUDServices.Helpers.Misc.OpenScriptERP connectorByOpenScript)
        {
            // Any exception during the lookup or the install check yields false.
            try
            {
                IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;

                if (serviceProvider != null)
                {
                    IModulesService serviceProxy = serviceProvider.GetServiceProvider().GetService(typeof(IModulesService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;

                    if (serviceProxy != null)
                    {
                        // Each connector kind goes to its own check. The Excel scheduled case
                        // checks a directory for the current account and does not use the service,
                        // though it is still reached only when the service was found. Other enum
                        // values return false.
                        switch (connectorByOpenScript)
                        {
                            case Ox.WinCRUDServices.Helpers.Misc.OpenScriptERP.SageActivKB:
                                return serviceProxy.SageOneIsInstalled();

                            case Ox.WinCRUDServices.Helpers.Misc.OpenScriptERP.SageFacturaPlus:
                                return serviceProxy.SageFacturaPlusOpenScriptIsInstalled();

                            case Ox.WinCRUDServices.Helpers.Misc.OpenScriptERP.SageExcelScheduled:
                                return Ox.WinCRUDServices.Helpers.Misc.ExcelScheduledDirInstalled(InnerServicesHelper.Identity.AccountId);
                        }
                    }
                }
            }
            catch { return false; }

            return false;
        }

        /// <summary>
        /// Delete the schema file of the products import script
        /// </summary>
        public static void DeleteOpenScriptImportProductsSchemaFileName()
        {
            ScriptSettings setting;
            // Nothing happens when no setting exists for the products target.
            setting = Valnetia.Framework.Script.Helper.ScriptHelper.GetScriptSettingLine(ScriptTarget.Products);
            if (setting != null)
            {
                // The path combines the stored schema file name with the current account id, and
                // the file is deleted only if it exists.
                if (IxdeNia.Sys.Utils.FilesUtils.Exists(Ox.WinCRUDServices.Helpers.Misc.OpenScriptProductImportSchemaFileName(setting.SchemaFileName, Identity.AccountId)))
                {
                    FileInfo fichier = new FileInfo(Ox.WinCRUDServices.Helpers.Misc.OpenScriptProductImportSchemaFileName(setting.SchemaFileName, Identity.AccountId));
                    fichier.Delete();
                }
                // The stored name is cleared even when no file was found. The setting object is
                // only changed in memory here.
                setting.SchemaFileName = string.Empty;
            }
        }

        /// <summary>
        /// Delete the schema file of the users import script
        /// </summary>
        public static void DeleteOpenScriptImportUserSchemaFileName()
        {
            ScriptSettings setting;
            setting = Valnetia.Framework.Script.Helper.ScriptHelper.GetScriptSettingLine(ScriptTarget.Users);
            if (setting != null)
            {
                // Same steps as the products variant, using the users target and its schema path.
                if (IxdeNia.Sys.Utils.FilesUtils.Exists(Ox.WinCRUDServices.Helpers.Misc.OpenScriptUserImportSchemaFileName(setting.SchemaFileName, Identity.AccountId)))
                {
                    FileInfo fichier = new FileInfo(Ox.WinCRUDServices.Helpers.Misc.OpenScriptUserImportSchemaFileName(setting.SchemaFileName, Identity.AccountId));
                    fichier.Delete();
                }
                setting.SchemaFileName = string.Empty;
            }
        }

        /// <summary>
        /// Separator placed between related items; "#" when the modules service cannot be reached.
        /// </summary>
        public static string RelatedItemsSeparator
        {
            get
            {
                IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;

                if (serviceProvider != null)
                {
                    IModulesService serviceProxy = serviceProvider.GetServiceProvider().GetService(typeof(IModulesService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;

                    if (serviceProxy != null)
                    {
                        return serviceProxy.RelatedItemsSeparator();
                    }
                }

                return "#";
            }
        }

        /// <summary>
        /// Separator between a characteristic and its assigned value; "=" when the modules service
        /// cannot be reached.
        /// </summary>
        public static string CharacteristicsAssignmentSeparator
        {
            get
            {
                IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;

                if (serviceProvider != null)
                {
                    IModulesService serviceProxy = serviceProvider.GetServiceProvider().GetService(typeof(IModulesService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;

                    if (serviceProxy != null)
                    {
                        return serviceProxy.CharacteristicsAssignmentSeparator();
                    }
                }

                return "=";
            }
        }

        /// <summary>
        /// Separator between characteristics; "|" when the modules service cannot be reached.
        /// </summary>
        public static string CharacteristicsSeparator
        {
            get
            {
                IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;

                if (serviceProvider != null)
                {
                    IModulesService serviceProxy = serviceProvider.GetServiceProvider().GetService(typeof(IModulesService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;

                    if (serviceProxy != null)
                    {
                        return serviceProxy.CharacteristicsSeparator();
                    }
                }

                return "|";
            }
        }

        /// <summary>
        /// Separator between a characteristic's values; ";" when the modules service cannot be
        /// reached.
        /// </summary>
        public static string CharacteristicsValuesSeparator
        {
            get
            {
                IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;

                if (serviceProvider != null)
                {
                    IModulesService serviceProxy = serviceProvider.GetServiceProvider().GetService(typeof(IModulesService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IModulesService;

                    if (serviceProxy != null)
                    {
                        return serviceProxy.CharacteristicsValuesSeparator();
                    }
                }

                return ";";
            }
        }

        #endregion
    }
}
