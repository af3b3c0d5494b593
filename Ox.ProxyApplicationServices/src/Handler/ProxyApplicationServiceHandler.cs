namespace Ox.ProxyApplicationServices.Handler
{
  using Ox.ProxyApplicationServices.Configuration;
  using Ox.ProxyApplicationServices.RuntimeServices.Contracts;
  using Ox.Sys.OxComponentModel;

  /// <summary>
  /// Represents an application domain handler for registering the proxy application services
  /// </summary>
  internal sealed class ProxyApplicationServiceHandler : AbstractAppDomainHandler
  {
    // <summary>
    // Retrieves the proxy context from the root application domain
    // </summary>
    protected override void DoInitialize(object sender)
    {
      // The root is not required to expose a service provider; when it doesn't, the context stays
      // unset in this domain.
      IOxProxyServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;

      if (serviceProvider != null)
      {
        // Get remote service context from root
        var rootProvider = serviceProvider.GetServiceProvider();
        // The current domain identity is passed so the root knows which domain is requesting the
        // service.
        IOxProxyService contextRemoteableService = rootProvider.GetService(
                typeof(IOxProxyService),
                OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IOxProxyService;

        if (contextRemoteableService != null)
        {
          // The context string is copied once at start-up, so later changes in the root domain are
          // not seen here.
          ContextUrl.SetContext = contextRemoteableService.GetContext;
        }
      }
    }

    protected override void DoFinalize(object sender)
    {
    }
  }
}
