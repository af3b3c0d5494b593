/*
 * Reports on a command-id tree. Owner is the tree being reported on, and NodeAdded sends
 * CommandIdNodeHandler callbacks with node arguments.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using IxdeNia.Sys.Interfaces;

  public interface IOxEventTreeCommandId : IITCEventHandler {
    /// <summary>
    /// Gets a component group tree description instance container.
    /// </summary>
    IOxTreeCommandId Owner { get; }

    /// <summary>
    /// Occurs when a node leaf is added to the component group tree description.
    /// </summary>
    event CommandIdNodeHandler NodeAdded;
  }

}
