/*
 * Supplies event arguments: the container tree and the array of nodes affected.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn {
  /// <summary>
  /// Represents arguments of opertating on IOxCommandIdNode instance.
  /// </summary>
  public interface IOxCommandIdNodeArgs {
    IOxTreeCommandId Container {
      get;
    }

    IOxCommandIdNode[] Nodes {
      get;
    }
  }
}
