/*
 * Creates the IOxPlugInProcessorHandler for a given plug-in instance.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn {

  /// <summary>
  /// Represents a methods to create new component nodes of the handler of a plug-in's event .
  /// </summary>
  public interface IOxFactoryPlugInProcessorHandler {
    
    IOxPlugInProcessorHandler NewPlugInProcessorHandler(IOxPlugIn plugIn);
  }

}
