/*
 * Defines a tree node for one plug-in action. Beyond the IOxCommandIdNode members it exposes an
 * Enabled flag, the action info and the owning plug-in node. Its parameterless Processing runs the
 * action and returns an IResult.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using IxdeNia.Sys.ITCReflection;
  using IxdeNia.Sys.Interfaces;

  using Ox.Sys.OxServices.Contracts;

  using System;

  /// <summary>
  /// Represents a actions defined for a plug-in.
  /// </summary>
  public interface IOxPlugInActionNode : IOxCommandIdNode, IITCIdInstance<IOxCommandIdInfo, IOxCommandIdNode>, IITCObject {

    Boolean Enabled { get; }
    IOxPlugInActionInfo ActionInfo { get; }
    IOxPlugInNode PlugInNode { get; }

    /// <summary>
    /// Methods called to processing the business process.
    /// </summary>
    /// <returns>
    /// Returns IResult. To set IResult , the user can
    /// to use the instance defined in the OxResult factory.
    /// </returns> 
    IResult Processing();
  }

}
