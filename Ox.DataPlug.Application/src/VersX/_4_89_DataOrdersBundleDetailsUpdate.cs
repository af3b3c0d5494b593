/*
 * Adds an int OrderDetailID column to OrdersBundleDetails as a database version step, unless the
 * column already exists. Init runs a CASE WHEN EXISTS probe on information_schema and caches the
 * result in _Exists. Execute must run after Init on the same instance and sends the ALTER only
 * while the flag is false.
 */
namespace Ox.DataPlug.Application.VersX
{
	#region Imports


	using IxdeNia.Sys.ITCData.Data.ExpertSQL;
	using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
	using IxdeNia.Sys.ITCData.ManagerDrivers;

	using Ox.Sys.OxServices.Contracts;
	using Ox.Sys.OxServices.Data.VerX;
	using Ox.Sys.OxServices.Helpers;

	using Ox.DataPlug.Application.Resources;
	#endregion

	internal sealed class _4_89_DataOrdersBundleDetailsUpdate : AbstractDbVerXCallBack
	{
		#region Fields

		private const string cst_AlterAddOrderDetailID = "ALTER TABLE OrdersBundleDetails ADD OrderDetailID int";

		private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'OrdersBundleDetails' and column_name = 'OrderDetailID')) then 1 else 0 end";

		private bool _Exists;
		#endregion

		#region Methods
		
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var command = new ITCSQLCommande(cst_ColumnExists,
			                                        System.Data.CommandType.Text,
			                                        ITCTypeRequete.Execute))
			{
				// Only an int equal to 1 sets the flag. A null or any other value leaves it false,
				// and Execute then adds the column.
				var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;
				if (result.HasValue && result == 1)
				{
					_Exists = true;
				}
			}
			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (_Exists == false)
				using (var command = new ITCSQLCommande(cst_AlterAddOrderDetailID, System.Data.CommandType.Text, ITCTypeRequete.Execute))
				{
					// The driver's result must be non-zero to count as success. Zero returns the
					// localized ErrorUpdatingDatabase result.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						return ResultServiceHelper.NewResultOK();
					}

					return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
				}
			// The column already exists, so the table is left unchanged and the step succeeds.
			return ResultServiceHelper.NewResultOK();
		}

		#endregion
	}
}
