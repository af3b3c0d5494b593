using System;
using System.Security.Permissions;
using System.Windows.Forms;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxServices.Contracts;
using DordeVel.Helpers;

namespace Ox.OpenScript.Handlers
{
  /// <summary>
  /// OpenScript Exception Handler
  /// </summary>
  internal sealed class ExceptionHandler : AbstractExceptionHandler
  {
    /// <summary>
    /// Do After Save Error
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    protected override void DoAfterSaveError(Object sender, IOxAppDomainErrorArgs args)
    {
      // Only a debug context shows the saved error to the user in a message box. Otherwise the
      // error is saved without any prompt.
      if (OxAppDomainManager.CurrentAppDomainContext.Debug)
        WFMessageBoxUtils.Show(null, args.Result.ErrorDetails, "ThreadException", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxStyle.Error);
    }

    /// <summary>
    /// Wrap Exception
    /// </summary>
    /// <param name="error"></param>
    /// <returns></returns>
    protected override Boolean WrapException(Exception error)
    {
      // Returning true for every exception means no exception type is excluded from wrapping.
      return true;
    }
  }
}
