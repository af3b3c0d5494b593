/*
 * Returns a system service object for a given IOxSysServiceContext.
 */
namespace Ox.Sys.OxComponentModel {

  using System;

  /// <summary>
  /// Provides a system service for a given service context.
  /// </summary>
  internal interface IOxInstallerSysService {

    Object GetService(IOxSysServiceContext context);
  }
}
