using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ox.SageMuranoConnector.Handlers;
using Ox.SageMuranoConnector.Scheduling;
using Ox.SageMuranoConnector.Scheduling.Tasks;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxServices.Scheduling;

// A plug-in: Ox.DataPlug.Application's LoadPlugIn_SageES_Murano_Handler loads SageES\200c\Ox.SageMuranoConnector.dll
// into its own application domain, sharing the program's identity; the domain is known as loaded
// by this assembly's Guid (ModulesInfos.SageMuranoPlugin).
[assembly: OxPlugInAssembly(ConfFileMode = OxPlugInConfFileMode.PriorityRootApp)]
[assembly: Guid("7a1808ac-b6fe-498d-9a62-38d4d321f29f")]
[assembly: AssemblyVersion("11.30.0.0")]
[assembly: AssemblyFileVersion("11.30.0.0")]
// The connector's id, sent as AppId with each call to the shop's web services from its domain.
[assembly: Ox.Sys.OxSecurity.OxISVAppId(Ox.InternalConstants.DataPlug.ModulesInfos.cst_AppID_ES_Sage_Murano)]

// The handlers of the plug-in's domain: identity changes read the settings and start the
// scheduler, errors are saved.
[assembly: OxAppDomainAuthorizedHandler(true)]
[assembly: OxAppDomainHandlerRegistry(typeof(IdentityEventsHandler))]
[assembly: OxAppDomainHandlerRegistry(typeof(ExceptionHandler))]
// Ox.ProxyApplicationServices is loaded as the domain starts, so that its handler takes the shop's server chosen at the
// program's start (URL=): under Mono, an assembly the program's domain already holds raises no
// AssemblyLoad in this domain when loaded later, and its handler never ran.
[assembly: OxAppDomainInternalAuthorizedHandler("Ox.ProxyApplicationServices", LoadAssembly = true)]

// The menu commands of the connector (Connecteurs > Sage Murano), read by the domain's plug-in
// loader.
[assembly: OxComponentPlugInType(typeof(Ox.SageMuranoConnector.UI.ShowDialogComponent))]

// The scheduled tasks of the connector, whose settings share one row per account; the scheduler
// stays off until the identity handler enables it.
[assembly: SettingSchedulerTasks(MaxThread = 1, Enabled = false, DefaultSettingScheduleTaskProviderType = typeof(AccountSettingScheduleSageTaskProvider))]
[assembly: RegisterScheduleTaskClient(typeof(DownLoadOrdersTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(ExportOrdersTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(ImportProductTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(ImportUserTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(UploadingProductsTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(UploadingUsersTaskClient))]
[assembly: RegisterScheduleTaskClient(typeof(UploadingImagesTaskClient))]

[assembly: InternalsVisibleTo("Ox.Tests")]
