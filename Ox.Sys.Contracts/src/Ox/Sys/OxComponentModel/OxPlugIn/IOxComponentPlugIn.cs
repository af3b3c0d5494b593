namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using Ox.Sys.OxServices.Contracts;

  /// <summary>
  /// Represents an implmentation of a plug-in .
  /// </summary>
  /// <remarks>
  /// This interface must be to implemented by component on Ox Model
  /// Object to create a plug-in instance.Typically, the component implementing this
  /// interface offer a services to assembly.
  /// </remarks>
  public interface IOxComponentPlugIn : IOxPlugIn {

    /// <summary>
    /// Method invoked to process the specified action.
    /// </summary>
    /// <param name="action"> command action info to process.</param>
    /// <returns>IOxResult.</returns>
    /// <remarks>
    /// Be aware you must return IOxResult. Do not return null.
    /// To create IOxResult instance you should use the built-in object's factory class
    /// like OxResult.
    /// </remarks>
    /// <example>
    /// This sample show how to create a IOxResult instance .
    /// <code>
    /// // fisrt by default return a successfull state.
    /// IOxResult processResult = OxResult.Success;
    ///
    /// // retrieve service for featuring a node plug-in action.
    /// IResultNodeAction processNodes = this.GetService&lt;IResultNodeAction >();
    /// display all nodes of a treeview.
    /// processNodes.Show();
    /// }
    /// // get nodes of the plugin.
    /// var currentNode = action.GetCurrentNodePlugIn();
    ///
    /// if (currentNode.HasNodes) {
    ///   // we process only if this node containts children nodes.
    ///
    ///   // if the node is collapse we expand it.
    ///
    ///   if (currentNode.IsCollapse()) currentNode.Expand();
    ///   // create a node action instance
    ///   var node = new OxResultNode (Guid.NewGuid(), processNodes);
    ///
    ///   // set the text of the action node.
    ///   node.Text = "Do sometings with data";
    ///
    ///   node.Tag = DateTime.Now;
    ///
    ///   // add the node to the treeview
    ///   currentNode.Nodes.Add(node);
    ///   // return a warning result
    ///   // a warning result indicate that the processOfData is no fatal.
    ///
    /// } else {
    ///   // by default we return successfull result
    /// processResult = OxResult.Success;
    /// }
    /// return processResult;
    /// }
    /// </code>
    /// </example>
    IResult Processing(IOxPlugInActionInfo action);
  }
}
