/*
 * Adds a nullable float GrossPrice column to OrdersBundleDetails as a database version step. Init
 * checks information_schema once and stores the answer in _Exists. Execute relies on that stored
 * answer, so Init must be called first on this instance. Execute issues the ALTER only when the
 * column was not found.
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

	internal sealed class _4_90_DataOrdersBundleDetailsUpdate : AbstractDbVerXCallBack
	{
		#region Fields

		private const string cst_AlterAddGrossPrice = "ALTER TABLE OrdersBundleDetails ADD GrossPrice float NULL";

		/// <summary>
		/// Returns 1 if GrossPrice already exists in OrdersBundleDetails and 0 if not, so Init can
		/// test it as a single int.
		/// </summary>
		private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'OrdersBundleDetails' and column_name = 'GrossPrice')) then 1 else 0 end";

		private bool _Exists;

		#endregion

		#region Methods

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var command = new ITCSQLCommande(cst_ColumnExists,
			                                        System.Data.CommandType.Text,
			                                        ITCTypeRequete.Execute))
			{
				// A value other than 1, or a null or non-int scalar, leaves _Exists false, and
				// Execute then attempts the ALTER.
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
				using (var command = new ITCSQLCommande(cst_AlterAddGrossPrice, System.Data.CommandType.Text, ITCTypeRequete.Execute))
				{
					// Zero from ExecuteNonQuery is treated as failure and produces the update
					// error. Any other value is success.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						return ResultServiceHelper.NewResultOK();
					}

					return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
				}
			// The column is already present, so this is a no-op success.
			return ResultServiceHelper.NewResultOK();
		}

		#endregion
	}
}
