/*
 * Creates service proxies and, when the requester is a control, attaches an error handler that
 * raises BeforeSendError, shows a message box, then raises AfterSendError. With a retryable error
 * the user's Yes/No answer sets args.Retry.
 */
using System.ComponentModel;
using System.Windows.Forms;

using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Helpers;
using DordeVel.Helpers;
using DordeVel.Resources;

namespace DordeVel.UI
{
	[ToolboxItem(true),
	Description("Permet de gérer les erreurs de connection"),
	DefaultEvent("AfterSendError")]
	public sealed class OxFactoryProxyService : Component
	{
		private static T InnerNewService<T>(HttpFormPostErrorHandler httpSendError) where T : OxAbstractService, new()
		{
			T service = new T();
			// Services that do not raise SendError, or requests without a handler, get no error
			// wiring.
			if
			(
				httpSendError != null
            && service is IHttpFormPostErrorEvent
			)
				((IHttpFormPostErrorEvent)service).SendError += httpSendError.Invoke;

			return service;
		}

		[Category("Ox.HttpPost")]
		public event HttpFormPostErrorHandler BeforeSendError;
		[Category("Ox.HttpPost")]
		public event HttpFormPostErrorHandler AfterSendError;

		private void HttpSendError(object sender, HttpFormPostErrorArgs args)
		{
			if (this.BeforeSendError != null)
				this.BeforeSendError(sender, args);

			this.HttpServices_SendError(sender, args);

			if (this.AfterSendError != null)
				this.AfterSendError(sender, args);
		}

		private void HttpServices_SendError(object sender, HttpFormPostErrorArgs args)
		{
			// Only the retry case writes args.Retry; a non-retryable error shows an OK box and
			// leaves Retry untouched.
			if (args.CanRetry)
				args.Retry = WFMessageBoxUtils.Show(STRUtils.Format(SR.SendError_Retry, args.Result.ErrorDetails), OxForm.TitleApplication, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxStyle.TopMost) == DialogResult.Yes;
			else
				WFMessageBoxUtils.Show(args.Result.ErrorDetails, OxForm.TitleApplication, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxStyle.TopMost);
        }

        public T NewService<T>(object sender) where T : OxAbstractService, new()
        {
            // Non-control senders get a service with no handler, so errors raise no dialogs or
            // events here.
            if (sender is Control)
                return InnerNewService<T>(new HttpFormPostErrorHandler(HttpSendError));
            else
                return InnerNewService<T>(null);
        }
    }
    
}
