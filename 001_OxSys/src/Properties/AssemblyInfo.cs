using System.Runtime.CompilerServices;

// Parts that use internal members of Ox.Sys (OxAppDomainManager.CurrentIdentity, the SR
// resources ...), and the tests.
[assembly: InternalsVisibleTo("DordeVel")]
[assembly: InternalsVisibleTo("Valnetia.Framework.System.ApplicationDomain")]
[assembly: InternalsVisibleTo("Ox.Tests")]

// System services this assembly installs in every application domain whose entry assembly asks
// for them with [assembly: OxInstallSysService(true)].
[assembly: Ox.Sys.OxComponentModel.SysServices.OxProxyLogErrorInstaller]
[assembly: Ox.Sys.OxComponentModel.SysServices.OxRemoteRegistrationServiceInstaller]
[assembly: InternalsVisibleTo("Ox.Sys.OxServices.Data")]
[assembly: InternalsVisibleTo("Ox.Sys.OxServices.Scheduling")]
