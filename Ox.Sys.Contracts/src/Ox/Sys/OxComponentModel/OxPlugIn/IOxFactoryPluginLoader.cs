namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using System;

  /// <summary>
  /// Represents methods to create a new plug-in's loader.
  /// </summary>
  public interface IOxFactoryPluginLoader : IDisposable {
    /// <summary>
    /// Create a new plug-in's loader instance.
    /// </summary>
    /// <param name="identity">An identifier of the application domain.</param>
    /// <param name="setup">Containing the configuration informations of the plug-in's loader.</param>
    /// <returns>IOxLoader instance.</returns>
    IOxLoader NewPlugLoader(IOxIdentityAppDomain identity, IOxPlugInLoaderSetup setup);
  }

}
