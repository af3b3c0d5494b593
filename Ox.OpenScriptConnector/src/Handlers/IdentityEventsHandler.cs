using System;
using System.Collections.Generic;
using System.Security.Permissions;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Scheduling;
using Ox.OpenScript.Helper;
using Ox.ExcelConnector.Properties;

namespace Ox.OpenScript.Handlers
{
  /// <summary>
  /// OpenScript Identity Event Handler
  /// </summary>
  internal sealed class IdentityEventsHandler : AbstractIdentityEventsHandler
  {
    /// <summary>
    /// When we initialize
    /// call the InnerHelper to set the Identity changed 
    /// start the scheduler
    /// active the scheduler
    /// </summary>
    /// <param name="sender"></param>
    [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
    protected override void OnInitialize(object sender)
    {
      // The helper gets the current identity before the settings are read, so account-dependent
      // values follow the signed-in account.
      InnerServicesHelper.SetIdentityChanged(InnerServicesHelper.Identity);


      // If we're upgrading, then we reset the properties
      if (Settings.Default.UpgradeRequired)
      {
        // Upgrade brings the previous version's settings forward and Reload re-reads them.
        // Clearing the flag before Save keeps the upgrade from running again on the next start.
        Settings.Default.Upgrade();
        Settings.Default.Reload();
        Settings.Default.UpgradeRequired = false;
        Settings.Default.Save();
      }
      else
      {
        Settings.Default.Reload();
      }

      // Scheduling starts only when the app domain context asks for it.
      if (OxAppDomainManager.CurrentAppDomainContext.StartScheduler)
      {
        OxRuntimeScheduler.Start(true);
        // Without a defined connector setting the scheduler stays disabled, whatever the script
        // setting's ActiveScheduler flag says.
        OxRuntimeScheduler.SetEnableWithTaskHistory(InnerServicesHelper.IsDefinedSettingConnector ? Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptSetting.ActiveScheduler : false);
        List<string> scheduling = InnerServicesHelper.TasksActivatedAndScheduling;
        // A null or empty list means no activated task needs its events scheduled.
        if (scheduling != null && scheduling.Count > 0)
        {
          InnerServicesHelper.SchedulerTaskEventsService(scheduling);
        }
      }
    }
    /// <summary>
    /// Async Mode
    /// </summary>
    protected override bool AsyncMode
    {
      // Returning false routes identity changes through DoIdentityChanged, so the async variant
      // below is not the path taken.
      [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
      get { return false; }
    }

    /// <summary>
    /// Do Async Identity Changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
    protected override void DoAsyncIdentityChanged(Object sender, IOxIdentityChangedArgs args)
    {
      throw new Sys.ModelException.OxNotImplementedException("DoAsyncIdentityChanged");
    }

    /// <summary>
    /// Do Identity Changed
    /// Every we change the identity, set the new identity to the inner helper
    /// optionaly active the scheduler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
    protected override void DoIdentityChanged(Object sender, IOxIdentityChangedArgs args)
    {
      // Any failure while switching identity is swallowed, so the identity change itself still
      // goes through.
      try
      {
        InnerServicesHelper.SetIdentityChanged(args.NewIdentity);
        if (OxAppDomainManager.CurrentAppDomainContext.StartScheduler)
        {
          OxRuntimeScheduler.SetEnableWithTaskHistory(InnerServicesHelper.IsDefinedSettingConnector ? Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptSetting.ActiveScheduler : false);
        }
      }
      catch
      { }
    }

    /// <summary>
    /// Before Identity Changed
    /// Stop the scheduler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    protected override void BeforeIdentityChanged(object sender, IOxIdentityChangedArgs args)
    {
      // Disabling here keeps tasks from running under the old account during the switch.
      // DoIdentityChanged enables it again when the connector setting allows.
      OxRuntimeScheduler.Enabled = false; 
    }
  }
}
