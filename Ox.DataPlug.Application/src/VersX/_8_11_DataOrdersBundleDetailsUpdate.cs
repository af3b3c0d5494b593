/*
 * Sets DocType to 0 on every row of OrdersBundleDetails, with no existence check and no Init step.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using System.Data;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
	internal sealed class _8_11_DataOrdersBundleDetailsUpdate : AbstractDbVerXCallBack
	{
		#region Constants
		private const string cst_UpdateColDocType = @"UPDATE [OrdersBundleDetails] SET [DocType] = 0";
		#endregion Constants

		#region Constructor

		public _8_11_DataOrdersBundleDetailsUpdate() : base() { }

		#endregion Constructor

		#region Overrides

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande sqlCmd = new ITCSQLCommande(cst_UpdateColDocType, CommandType.Text, ITCTypeRequete.SQLCommand))
			{
				// The affected-row count is discarded, so an empty table, or any count at all,
				// still leads to the OK result once the call returns.
				ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCmd);
                return ResultServiceHelper.FormatNewResultOK();
			}
		}

		#endregion Overrides
	}
}
