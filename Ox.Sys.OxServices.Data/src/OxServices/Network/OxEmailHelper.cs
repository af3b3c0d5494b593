/*
 * Sends a notification mail to a named group through EMailHelper and reports the outcome as an
 * IResult instead of throwing. Mail goes out only when the mail manager is enabled and the web
 * server reports production. Otherwise an error result comes back and nothing is sent.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Mail;
using IxdeNia.Sys.Network.EMail;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using EMail = IxdeNia.Sys.Network.EMail.EMailHelper;

namespace Ox.Sys.OxServices.Network
{
	public static class OxEmailHelper
	{
		#region Const
		private const string cst_XMLResultOK = "Result OK : dddd dd MMMM yyyy";
		public const string WebServices = "WebServices";
		public const string WebServicesLogError = "WebServicesLogError";
		public const string WebCRUDServices = "WebCRUDServices";
		public const string WebQuotaReached = "WebQuotaReached";
		public const string WebToolKit = "ToolKit";
		public const string WebToolKit_TimeTransaction = "TimeTransaction";
		public const string WebDBError = "DBError";
		public const string WSAccessRigth = "WSAccessRigth";
		public const string IntegrationLogError = "IntegrationLogError";
		public const string WSSecurity = "WSSecurity";
		public const string DataPlugLogError = "DataPlugLogError";
		#endregion // const

		#region Public Functions

		/// <summary>
		/// Both conditions must hold, so outside production every SendMail call returns the
		/// disabled error without trying to send.
		/// </summary>
		public static bool ManagerMailIsEnable
		{
			get { return (EMailHelper.ManagerMailIsEnable && WebServerHelper.IsProd); }
		}
		public static IResult SendMail(string groupName, string subject, string message)
		{
			if (ManagerMailIsEnable)
			{
				try
				{
					EMailHelper.SendMail(groupName, subject, message);
					return ResultServiceHelper.NewResultOK();
				}
				catch (Exception e)
				{
					// Any exception from sending becomes an error result that carries its text, so
					// callers must check the result instead of catching.
					return ResultServiceHelper.NewError(ErreursUtils.ExceptionToString(e, true));
				}
			}
			else 
				return ResultServiceHelper.NewError("ManagerMail Is Disable");
		}
		public static IResult SendMail(string groupName, string message)
		{
			// Forwards to the three-argument overload with a null subject.
			return SendMail(groupName, null, message);
		}
		#endregion Public Functions
	}
}
