/*
 * Describes a plug-in instance. It joins the domain-component lifecycle and plug-in events with
 * its IOxPlugInInfo description, its action list and its processor.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using IxdeNia.Sys.ITCReflection;

  /// <summary>
  /// Represents a methods to get information service for a plug-in  and managing events
  /// of a plug-in.
  /// </summary>
  public interface IOxPlugIn : IITCIdInstance<IOxPlugInInfo, IOxPlugIn>, IOxAppDomainComponent, IOxEventPlugIn {

    IOxPlugInInfo Info { get; }
    IOxPlugInActionInfo[] Actions { get; }
    IOxPlugInProcessor Processor { get; }
  }

}
