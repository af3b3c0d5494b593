/*
 * Resets DocType to 0 across all rows of OrdersDetail each time Execute runs, without any Init
 * check.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using System.Data;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
	internal sealed class _8_11_DataOrdersDetailUpdate: AbstractDbVerXCallBack
	{
		#region Constants
		private const string cst_UpdateColDocType = @"UPDATE [OrdersDetail] SET [DocType] = 0";
		#endregion Constants

		#region Constructor

		public _8_11_DataOrdersDetailUpdate() : base() { }

		#endregion Constructor

		#region Overrides

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande sqlCmd = new ITCSQLCommande(cst_UpdateColDocType, CommandType.Text, ITCTypeRequete.SQLCommand))
			{
				// The return value is ignored, so zero matched rows and any other count both reach
				// the OK result after the call returns.
				ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCmd);
                return ResultServiceHelper.FormatNewResultOK();
			}
		}

		#endregion Overrides
	}
}
