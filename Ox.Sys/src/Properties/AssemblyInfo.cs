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

// The message types OxRegisterMessages accepts: id-bearing messages (OxMessage<T>, OxUntypedMessage),
// and values and strings as user messages.
[assembly: Ox.Sys.OxComponentModel._IMessagesTypeAuthorized(typeof(Ox.Sys.OxComponentModel._GetIdMessage))]
[assembly: Ox.Sys.OxComponentModel._VMessagesTypeAuthorized(typeof(System.ValueType), typeof(System.String))]
[assembly: Ox.Sys.OxComponentModel._UserMessageTypeAuthorized(typeof(System.ValueType), typeof(System.String))]
[assembly: Ox.Sys.OxComponentModel._NullableTypeMessageAuthorized(typeof(Ox.Sys.OxComponentModel.IOxMessage))]
[assembly: Ox.Sys.OxComponentModel._UntypedMessage(typeof(Ox.Sys.OxComponentModel._IOxUntypedMessage))]

// Starts the message registry in every application domain.
[assembly: Ox.Sys.OxComponentModel.OxAppDomainAuthorizedHandler(true)]
[assembly: Ox.Sys.OxComponentModel.OxAppDomainHandlerRegistry(typeof(Ox.Sys.OxComponentModel.OxRegisterMessages.OxRegisterMessageHandlers))]
