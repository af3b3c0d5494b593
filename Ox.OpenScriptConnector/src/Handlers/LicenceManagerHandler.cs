using System;
using System.ComponentModel;
using System.Reflection;
using Ox.Sys.OxComponentModel;

namespace Ox.OpenScript.Handlers
{
  /// <summary>
  /// OpenScript Licence Manager Handler
  /// </summary>
  internal sealed class LicenceManagerHandler : AbstractAppDomainHandler
  {
    /// <summary>
    /// Do Initialize
    /// Just set the Current context with a new OpenScriptLicenseContext instance
    /// </summary>
    /// <param name="sender"></param>
    protected override void DoInitialize(Object sender)
    {
      // This replaces the process-wide license context, so it affects every component that asks
      // LicenseManager for a license afterwards.
      LicenseManager.CurrentContext = new OpenScriptLicenseContext();
    }

    /// <summary>
    /// Do Finalize
    /// </summary>
    /// <param name="sender"></param>
    protected override void DoFinalize(Object sender)
    {
    }

    /// <summary>
    /// OpenScript LicenseContext
    /// </summary>
    private sealed class OpenScriptLicenseContext : LicenseContext
    {
      /// <summary>
      /// GetSaved Licenses Keys
      /// no licence key for Openscript
      /// </summary>
      /// <param name="type"></param>
      /// <param name="resourceAssembly"></param>
      /// <returns></returns>
      public override String GetSavedLicenseKey(Type type, Assembly resourceAssembly)
      {
        // Null reports that no saved key exists for any type or assembly.
        return null;
      }
    }
  }
}
