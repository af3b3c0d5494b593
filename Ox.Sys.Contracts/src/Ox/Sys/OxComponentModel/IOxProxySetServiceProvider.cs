namespace Ox.Sys.OxComponentModel {
  /// <summary>
  /// Provides a methods to get the service provider container used to set services
  /// component.
  /// </summary>
  public interface IOxProxySetServiceProvider {

    /// <summary>
    /// Gets the container service provider setter.
    /// </summary>
    /// <returns>
    /// Returns an OxSetServiceProvider.
    ///</returns>
    /// <remarks>
    /// This method has no effet on <br>Ox.PlugIns.Library</br> is lauched import its
    /// assembly with a standard location or by a xcopy mode. In the case of the startup
    /// is specifed  <see cref="System.Security.Policy.Zone">MyComputer<see/>
    /// the returned OxSetServiceProvider allow an user to set service during runtime,
    /// the service are immediately visible on root services.
    /// </remarks>
    IOxSetServiceProvider GetSetServiceProvider();
  }
}
