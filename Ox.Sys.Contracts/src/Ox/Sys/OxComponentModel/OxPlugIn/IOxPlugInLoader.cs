/*
 * Loads plug-in assemblies into a domain, by name string or by AssemblyName. It lists plug-in
 * descriptions, creates, looks up and frees instances, and builds the command tree and menu
 * groups. Most lookups come in pairs that take either the plug-in Guid or its IOxPlugInInfo.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using IxdeNia.Sys.Config;

  using System;
  using System.Reflection;

  /// <summary>
  /// Represents the plug-in loader manager.
  /// </summary>
  public interface IOxPlugInLoader : IOxLoader {

    Boolean Authenticated { get; }
    IOxPlugInServices Service { get; }
    IOxPlugInLoaderSetup SetupInformation { get; }
    IOxPlugInLoaderInfo Information { get; }
    /// <summary>
    /// Gets the wraper of the configuration of the plug-in loader.
    /// </summary>
    IWrapperConfigManager ConfigManager { get; }

    /// <summary>
    /// Instances are freed per domain identity: one at a time by Guid or by instance, or all at
    /// once through FreeAll.
    /// </summary>
    void FreeInstance(IOxIdentityAppDomain identity, Guid id);
    void FreeInstance(IOxIdentityAppDomain identity, IOxPlugIn instance);

    void FreeAll(IOxIdentityAppDomain identity);
    void LoadAssembly(IOxIdentityAppDomain identity, String assembly);
    void LoadAssembly(IOxIdentityAppDomain identity, AssemblyName assemblyName);

    Boolean Contains(Guid uid);
    Boolean Contains(IOxPlugInInfo info);
    Boolean PlugInIsLoad(Guid uid);
    Boolean PlugInIsLoad(IOxPlugInInfo info);
    IOxPlugIn GetInstance(Guid uid);
    IOxPlugIn GetInstance(IOxPlugInInfo info);

    /// <summary>
    /// Gets an array of informations on the plug-in available in the plug-in assembly.
    /// </summary>
    /// <returns> an array of IOxPlugInInfo.</returns>
    IOxPlugInInfo[] Plugins { get; }

    /// <summary>
    /// Gets a information on the plug-ins available in the plug-in assembly at the
    /// specified  index of the assembly.
    /// </summary>
    /// <param name="uid">Identifier of the plug-in.</param>
    /// <returns>IOxPlugInInfo from the speficied index.</returns>
    IOxPlugInInfo this[Guid uid] { get; }

    /// <summary>
    /// CreateInstancePlugInOf takes the domain identity, as FreeInstance does, so creating and
    /// releasing an instance are both scoped to one domain.
    /// </summary>
    IOxPlugIn CreateInstancePlugInOf(IOxIdentityAppDomain identity, Guid uid);
    IOxPlugIn CreateInstancePlugInOf(IOxIdentityAppDomain identity, IOxPlugInInfo info);
    IOxTreeCommandId TreeCommandId { get; }
    IOxCommandIdInfo[] DeclaredMenuGroup { get; }
    /// <summary>
    /// AdditionalMenuGroup is the only settable menu array. DeclaredMenuGroup and MenuGroup are
    /// read-only.
    /// </summary>
    IOxCommandIdInfo[] AdditionalMenuGroup { get; set; }
    IOxCommandIdInfo[] MenuGroup { get; }
  }

}
