/*
 * Writes 0 into DocType for every OrdersTaxDetail row, unconditionally, as the only work of this
 * step.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using System.Data;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
	internal sealed class _8_11_DataOrdersTaxDetailUpdate: AbstractDbVerXCallBack
	{
		#region Constants
		private const string cst_UpdateColDocType = @"UPDATE [OrdersTaxDetail] SET [DocType] = 0";
		#endregion Constants

		#region Constructor

		public _8_11_DataOrdersTaxDetailUpdate() : base() { }

		#endregion Constructor

		#region Overrides

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande sqlCmd = new ITCSQLCommande(cst_UpdateColDocType, CommandType.Text, ITCTypeRequete.SQLCommand))
			{
				// Nothing is read from the row count, so an empty OrdersTaxDetail table or any
				// number of updated rows ends in the OK result.
				ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCmd);
                return ResultServiceHelper.FormatNewResultOK();
			}
		}

		#endregion Overrides
	}
}
