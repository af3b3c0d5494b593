namespace Ox.Sys.OxComponentModel {
  /// <summary>
  /// Provides a methods to get the service provider containing all
  /// services to download in a application domain.
  /// </summary>
  public interface IOxProxyServiceProvider {

    /// <summary>
    /// Gets the container service provider for this application domain.
    /// </summary>
    /// <returns>
    /// Returns an OxServiceProvider.
    /// </returns>
    IOxServiceProvider GetServiceProvider();
  } //end interface IOxProxyServiceProvider

}//end namespace Ox.Sys.OxComponentModel
