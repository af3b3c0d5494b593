/*
 * Defines a tree node that holds command info, its Root tree, a settable Parent and a Childs tree.
 * Childs has the same IOxTreeCommandId type as Root, so subtrees nest.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using IxdeNia.Sys.ITCReflection;
  using IxdeNia.Sys.Interfaces;

  /// <summary>
  /// Represents a leaf or a branch of the component group tree description IOxTreeCommandId.
  /// </summary>
  public interface IOxCommandIdNode : IITCIdInstance<IOxCommandIdInfo, IOxCommandIdNode>, IITCObject {

    IOxTreeCommandId Root { get; }
    IOxCommandIdNode Parent { get; set; }
    IOxCommandIdInfo Info { get; }
    IOxTreeCommandId Childs { get; }
  }

}
