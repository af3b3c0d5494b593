using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ox.OpenScript;
using Ox.OpenScript.Handlers;
using Ox.OpenScript.Scheduling;
using Ox.OpenScript.Scheduling.Tasks;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys.OxSecurity;

// A plug-in: Ox.DataPlug.Application's LoadPlugIn_OpenScript_Handler loads OpenScript\Ox.OpenScriptConnector.dll into
// its own application domain, sharing the program's identity; the domain is known as loaded by
// this assembly's Guid (ModulesInfos.OpenScriptPlugin).
[assembly: OxPlugInAssembly(ConfFileMode = OxPlugInConfFileMode.PriorityRootApp)]
[assembly: Guid("059bb7ef-64b9-4ae4-80a3-4d20f053a2f0")]
// The connector's application id (the domain's OxAppIdProvider.GetUAppID: its name in the task settings and history).
[assembly: OxISVAppId(Ox.InternalConstants.DataPlug.ModulesInfos.cst_AppID_OpenScript)]
[assembly: AssemblyVersion("11.30.0.0")]
[assembly: AssemblyFileVersion("11.30.0.0")]

// The handlers of the plug-in's domain: identity changes start and enable the scheduler, errors
// are saved, and the licence context is set.
[assembly: OxAppDomainAuthorizedHandler(true)]
[assembly: OxAppDomainHandlerRegistry(typeof(IdentityEventsHandler))]
[assembly: OxAppDomainHandlerRegistry(typeof(ExceptionHandler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LicenceManagerHandler))]

// The plug-in's service, handed to the program's host under the name the script helpers use
// ("Open Script", looked up in lower or upper case).
[assembly: OxServicePlugInType("open script", typeof(PluginServicesOpenScriptConnector))]
// The menu commands of the connector (Connecteurs > Open Script, and its scheduler's commands),
// read by the domain's plug-in loader.
[assembly: OxComponentPlugInType(typeof(Ox.OpenScript.UI.ShowDialogComponent))]
[assembly: OxComponentPlugInType(typeof(Ox.OpenScript.UI.ActionsScheduler))]

// The scheduled tasks of the connector, with their settings per account; the scheduler stays off
// until the identity handler enables it. The order-progress tasks are left out while the open
// script module is inactive.
[assembly: SettingSchedulerTasks(MaxThread = 1, Enabled = false, DefaultSettingScheduleTaskProviderType = typeof(AccountSettingScheduleOpenScriptTaskProvider))]
[assembly: RegisterScheduleTaskClient(typeof(DownLoadOrdersTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(ExportOrdersTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(DownLoadQuotationsTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(ExportQuotationsTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(ImportProductTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(ImportUserTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(UploadingProductsTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(UploadingUsersTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(UploadingImagesTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(UploadDiscountRulesTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(UpdateOrderProgressStateTaskClient), true)]
[assembly: RegisterScheduleTaskClient(typeof(UploadOrderProgressStateLogTaskClient), true)]

[assembly: InternalsVisibleTo("Ox.Tests")]
