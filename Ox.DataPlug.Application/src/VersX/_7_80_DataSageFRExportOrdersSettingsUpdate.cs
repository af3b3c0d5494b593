/*
 * Adds DefaultVATNumber, an nvarchar(25) NULL column, to SageFRExportOrdersSettings as a schema
 * step. Init probes information_schema for that column and sets _Exists. Execute runs the ALTER
 * only while the flag is false, so Init must come first.
 */
using System.Linq;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using System.Security.Principal;

namespace Ox.DataPlug.Application.VersX
{
	sealed class _7_80_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
	{
		#region Constant(s)

		const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and Column_Name='DefaultVATNumber'";

		const string cst_AlterAddDefaultVATNumber =
			"ALTER TABLE [SageFRExportOrdersSettings] ADD DefaultVATNumber nvarchar(25) NULL";

		#endregion

		#region Init

		bool _Exists;

		#endregion

		public _7_80_DataSageFRExportOrdersSettingsUpdate()
		{

		}

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var request = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
			{				
				// A null or non-int scalar casts to null, which counts as the column being
				// missing.
				var _Result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, request) as int?;				
				if(_Result.HasValue && _Result == 1)
					_Exists = true;
			}

			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				using (var request = new ITCSQLCommande(cst_AlterAddDefaultVATNumber, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
				{
					// A nonzero count returns success at once, and zero falls through to the error
					// result. When the column already exists, Execute skips the ALTER and reports
					// success.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
						return ResultServiceHelper.NewResultOK();
				}
				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
			}
			return ResultServiceHelper.NewResultOK();
		}
	}
}
