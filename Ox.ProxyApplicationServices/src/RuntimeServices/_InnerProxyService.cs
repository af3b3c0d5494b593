namespace Ox.ProxyApplicationServices.RuntimeServices
{
  using IxdeNia.Sys;
  using Ox.ProxyApplicationServices.Configuration;
  using Ox.ProxyApplicationServices.RuntimeServices.Contracts;
  using Ox.Sys.OxComponentModel;

  /// <summary>
  /// Represents an inner proxy service able to expose the current proxy context across application domains
  /// </summary>
  [System.Serializable]
  [OxAppDomainService(CrossDomain = true)]
  [OxServiceComponent(TypeOfContractService = typeof(IOxProxyService))]
  [OxManageInstanceService]
  internal sealed class _InnerProxyService : ITCMarshalByRefObject, IOxProxyService
  {
    #region IOxProxyService Members
    /// <summary>
    /// Read on every access rather than cached, so a caller in another application domain always
    /// gets the value held by the domain hosting this instance.
    /// </summary>
    public string GetContext
    {
      // Being a marshal-by-ref object, this getter runs in the hosting domain and only the string
      // crosses the boundary.
      get { return ContextUrl.GetStringContext; }
    }

    #endregion
  }
}
