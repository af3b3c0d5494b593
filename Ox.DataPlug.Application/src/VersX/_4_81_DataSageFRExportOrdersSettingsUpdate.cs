/*
 * Adds a GenerateCommentsInOrderLines bit column to SageFRExportOrdersSettings. The work is done
 * in Init while Execute only reports success, the reverse of the column updates in _4_62 and
 * _4_71.
 */
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using System.Security;
using System.Data;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
	#region AlterTable SageFRExportOrdersSettings
	internal sealed class _4_81_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
	{
		/// <summary>
		/// Unlike the other added columns, this one states neither NULL nor NOT NULL, so its
		/// nullability follows the database's defaults.
		/// </summary>
		private const string cst_AlterAddGenerateCommentsInOrderLines = @"ALTER TABLE SageFRExportOrdersSettings ADD [GenerateCommentsInOrderLines] [bit]";
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande lit_Data = new ITCSQLCommande(cst_AlterAddGenerateCommentsInOrderLines, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
			{
				// A non-zero return means success; 0 leads to ErrorUpdatingDatabase, and the
				// command is disposed either way.
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data) != 0)
				{
					return ResultServiceHelper.NewResultOK();
				}
			}
			return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
		}

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}
	}
	#endregion AlterTable SageFRExportOrdersSettings
}
