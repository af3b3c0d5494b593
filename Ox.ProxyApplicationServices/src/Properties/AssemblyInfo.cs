using System.Runtime.CompilerServices;
using Ox.ProxyApplicationServices.Handler;
using Ox.Sys.OxComponentModel;

// The connector domains take the server context of the root domain when they start.
[assembly: OxAppDomainAuthorizedHandler(true)]
[assembly: OxAppDomainHandlerRegistry(typeof(ProxyApplicationServiceHandler), true)]

// ContextUrl and the Proxy* services are used by the application, the upload/download services
// and the Sage Murano connector.
[assembly: InternalsVisibleTo("Ox.DataPlug.Application")]
[assembly: InternalsVisibleTo("Ox.WinApplicationServices")]
[assembly: InternalsVisibleTo("Ox.SageMuranoConnector")]
[assembly: InternalsVisibleTo("Ox.Tests")]
