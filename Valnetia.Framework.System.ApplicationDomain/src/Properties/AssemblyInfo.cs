using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;

// The AppDomain handlers of this assembly: Ox.Sys's handler lists register them from these
// attributes when the assembly loads.
[assembly: OxAppDomainAuthorizedHandler(true)]
[assembly: OxAppDomainHandlerRegistry(typeof(LifetimeServicesHandler), false)]
[assembly: OxAppDomainHandlerRegistry(typeof(PlugInCheckDependentDllHandler), false)]
[assembly: OxAppDomainHandlerRegistry(typeof(UnloadAppDomainHandler), false)]
