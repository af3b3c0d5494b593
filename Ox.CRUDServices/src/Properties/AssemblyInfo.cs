using Ox.CRUDServices.Helpers;
using Ox.Sys.OxComponentModel;

// Stops the SQL session still open when the application domain fails or ends.
[assembly: OxAppDomainAuthorizedHandler(true)]
[assembly: OxAppDomainHandlerRegistry(typeof(SessionHelper.HighTrustStopSessionAppDomainHandler), false)]

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Ox.Tests")]
// Local database services (Ox.WinCRUDServices) and the scheduled tasks (Ox.WinApplicationServices) drive the sessions (SessionHelper,
// BaseService.GetQuerySession).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Ox.WinCRUDServices")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Ox.WinApplicationServices")]
