using System.Collections.Generic;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Helpers;

namespace Ox.ProxyApplicationServices
{
	/// <summary>
	/// Base for every proxy service; each instance captures the application id that is current when
	/// it is constructed.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("AppId = {AppId}")]
	abstract class BaseProxyApplicationService
	: OxAbstractService, IHttpFormPostErrorEvent, IAppInformation
	{
		/// <summary>
		/// Gets the appid.
		/// </summary>
		/// <returns></returns>
		internal KeyValuePair<string, string>? GetAppid()
		{
			// Returns null rather than an empty pair so callers can skip the AppId entry when no
			// id was set.
			if (
				!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(_AppId)
				)
			{
				return new KeyValuePair<string, string>("AppId", _AppId);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Occurs when [send error].
		/// </summary>
		public event HttpFormPostErrorHandler SendError;

		/// <summary>
		/// Https the form post error handler.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="Sys.OxServices.Helpers.HttpFormPostErrorArgs"/> instance containing the event data.</param>
		internal void HttpFormPostErrorHandler(object sender, HttpFormPostErrorArgs args)
		{
			// With no subscriber the failed post is not retried; a subscriber decides by setting
			// args.Retry itself.
			if (SendError != null)
				SendError(sender, args);
			else
				args.Retry = false;
		}

		/// <summary>
		/// Read once per instance at construction, so services created before Authentication sets
		/// the id keep the earlier value.
		/// </summary>
		string _AppId = Sys.OxSecurity.OxWSInformations.CurrentAppId;

		/// <summary>
		/// Gets the application identifier.
		/// </summary>
		/// <value>
		/// The application identifier.
		/// </value>
		public string AppId
		{
			get { return _AppId; }
			internal set { _AppId = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BaseProxyApplicationService"/> class.
		/// </summary>
		protected BaseProxyApplicationService() { }
	}
}
