namespace Ox.Sys.OxComponentModel.OxPlugIn {
  using System;
  using System.Reflection;

  /// <summary>
  /// Represents a methods to create a command id.
  /// </summary>
  public interface IOxFactoryCommandId {

    /// <summary>
    /// Created an empty IOxCommandId.
    /// </summary>
    /// <param name="service">plug-in's services component instance.</param>
    /// <param name="menuGroup">the global unique identifier that indetify a group menu.</param>
    /// <param name="metaData">custom attribute  provider that gets custom attribute
    /// of a command id.[Maybe null].</param>
    /// <returns>IOxCommandId instance. </returns>
    IOxCommandId NewEnmptyCommandId(IOxPlugInServices service, Guid menuGroup, ICustomAttributeProvider metaData);

    /// <summary>
    /// Created an empty IOxCommandId.
    /// </summary>
    /// <param name="service">plug-in's services component instance.</param>
    /// <param name="metaData">custom attribute  provider that gets custom attribute
    /// of a command id.[Maybe null].</param>
    /// <returns> IOxCommandId instance. </returns>
    IOxCommandId NewEnmptyCommandId(IOxPlugInServices service, ICustomAttributeProvider metaData);

    /// <summary>
    /// Created a command Id for the service IOxPlugInLoader.
    /// </summary>
    /// <param name="service">plug-in's services component instance.</param>
    /// <param name="uid">unique identifier of the command id.</param>
    /// <param name="menuGroup">the global unique identifier that indetify a group menu.</param>
    /// <param name="metaData">custom attribute  provider that gets custom attribute
    /// of a command id.[Maybe null].</param>
    /// <returns> IOxCommandId instance.</returns>
    IOxCommandId NewCommandId(IOxPlugInServices service, Guid uid, Guid menuGroup, ICustomAttributeProvider metaData);

  }// end interface

}
