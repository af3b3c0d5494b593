/*
 * Adds a bit column named MapAllAccountType to SageFRExportOrdersSettings during a database
 * version step. Init asks information_schema whether the column exists and caches the 1 or 0
 * answer in _Exists. Execute depends on that flag, so Init has to run first. Execute sends the
 * ALTER only when the column is missing.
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

	internal sealed class _4_89_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
	{
		#region Fields

		private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and column_name = 'MapAllAccountType')) then 1 else 0 end";

		private bool _Exists;

		/// <summary>
		/// The statement gives no NULL or NOT NULL, so the column's nullability is left to the
		/// database default.
		/// </summary>
		private const string
			cst_AlterAddMapAllAccountType = "ALTER TABLE SageFRExportOrdersSettings ADD [MapAllAccountType] [bit]";

		#endregion

		#region Methods

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var command = new ITCSQLCommande(cst_ColumnExists,
			                                        System.Data.CommandType.Text,
			                                        ITCTypeRequete.Execute))
			{
				// A result of 1 from the CASE probe marks the column as present. Any other result,
				// including null, leaves the flag false.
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
				using (var command = new ITCSQLCommande(cst_AlterAddMapAllAccountType, System.Data.CommandType.Text, ITCTypeRequete.Execute))
				{
					// A non-zero driver result counts as success. Zero yields the
					// ErrorUpdatingDatabase result.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						return ResultServiceHelper.NewResultOK();
					}

					return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
				}
			// The flag was set in Init, so nothing is altered.
			return ResultServiceHelper.NewResultOK();
		}

		#endregion
	}
}
