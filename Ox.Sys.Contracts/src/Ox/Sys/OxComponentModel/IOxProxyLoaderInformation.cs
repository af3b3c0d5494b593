namespace Ox.Sys.OxComponentModel {
  using Ox.Sys.OxComponentModel.OxPlugIn;

  using global::System.Reflection;

  /// <summary>
  /// Provides informations about the assembly loaded into the app domain proxy.
  /// </summary>
  public interface IOxProxyLoaderInformation {

    /// <summary>
    /// Gets an IOxCommandId information about the specified assembly.
    /// </summary>
    /// <param name="assembly">loaded assembly.</param>
    /// <returns>
    /// IOxCommandId that represents command information about IOxPlugIn.
    /// </returns>
    /// <exception cref="System.ArgumentNullException"> <br> assembly </br>
    /// is <see langword="null">null</see>.</exception>
    IOxCommandId GetIdAssembly(Assembly assembly);

    /// <summary>
    /// Gets an information about the specified assembly.
    /// </summary>
    /// <param name="assembly">assembly to check.</param>
    /// <exception cref="System.ArgumentNullException">
    /// <br>assembly</br> is <see langword="null"> null</see></exception>
    /// <remarks>
    /// If the assembly implements custom  attribute where the constructor is defined
    /// by argument as a string that check in the resource  file to do a dynamic localization
    /// of the string; then you can provides a resource extension file by assembly. To enable
    /// defintion of the resource filename you need to provide a value on the application
    /// configuration  file <see langword="key">OxApp.Config.ResourceExtension.Enable</see>.
    /// To sepecify the value that will be added to the resource ile main name , 
    /// your must add the key <see langword="key"> OxApp.Config.ResourceExtension.Value </see>
    /// with the value that will be added.
    /// </remarks>
    /// <example>
    /// configuration file sample
    ///  <![CDATA[
    ///   
    /// <configuration>
    /// <appSettings>
    /// <add key="OxApp.Config.ResourceExtension.Enable" value="true"></add>
    /// <add key="OxApp.Config.ResourceExtension.Value" value="Sp"></add>
    /// /appsetting
    /// /configuration
    /// 
    /// ]]>
    /// </example>
    _IOxAddOnInformation GetInformation(Assembly assembly);
  } // end interface IOxProxyLoaderInformation
} // end namespace Ox.Sys.OxComponentModel
