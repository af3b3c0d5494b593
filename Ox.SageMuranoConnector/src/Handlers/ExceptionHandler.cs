/*
 * Hooks the connector into the shared exception handling: after an error is saved, its details
 * appear in an application-modal message box only when the current app domain runs in debug mode,
 * and every exception is marked for wrapping.
 */
using System;
using System.Windows.Forms;

using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.SysServices;

using DordeVel.Helpers;

using Ox.SageMuranoConnector.Data.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;

namespace Ox.SageMuranoConnector.Handlers
{
    internal sealed class ExceptionHandler : AbstractExceptionHandler
    {
        #region Constructors
        public ExceptionHandler()
        { }
        #endregion

        #region Methods
        protected override void DoAfterSaveError(object sender, IOxAppDomainErrorArgs args)
        {
            if (OxAppDomainManager.CurrentAppDomainContext.Debug) WFMessageBoxUtils.Show(null, args.Result.ErrorDetails, "ThreadException", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxStyle.ApplicationModal);
        }

        /// <summary>
        /// Returns true for any exception, whatever its type.
        /// </summary>
        protected override bool WrapException(Exception error)
        {
            return true;
        }
        #endregion
    }
}
