/*
 * Adds a float DiscountCartItems column to the Users table as a database version step. Init counts
 * matching rows in information_schema.columns and sets _Exists when the count is 1. Execute
 * depends on that flag, so Init must run first on this instance. Execute runs the ALTER only if
 * the flag is still false.
 */
namespace Ox.DataPlug.Application.VersX
{
	#region Imports

	using System;

	using IxdeNia.Sys.ITCData.Data.ExpertSQL;
	using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
	using IxdeNia.Sys.ITCData.ManagerDrivers;

	using Ox.Sys.OxServices.Contracts;
	using Ox.Sys.OxServices.Data.VerX;
	using Ox.Sys.OxServices.Helpers;

	using Ox.DataPlug.Application.Resources;

	#endregion

	internal sealed class _4_93_DataUserUpdate : AbstractDbVerXCallBack
	{
		#region Fields

		/// <summary>
		/// Returns a row count rather than a 0 or 1 flag. For example, a count of 1 sets _Exists,
		/// while 0 leaves it false so that the column is added.
		/// </summary>
		private const string cst_ColumnExists = "select Count(1)" +
		                                        " from information_schema.columns" +
		                                        " where table_name = 'Users' and Column_Name='DiscountCartItems'";
		private bool _Exists;

		/// <summary>
		/// The column is declared without NULL or NOT NULL, so its nullability is left to the
		/// database default.
		/// </summary>
		private const string cst_AlterAddDiscountCartItems = "ALTER TABLE [Users] ADD [DiscountCartItems] float";

		#endregion

		#region Methods

		public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
		{
			using (var command = new ITCSQLCommande(cst_ColumnExists,
			                                        System.Data.CommandType.Text,
			                                        ITCTypeRequete.Execute))
			{
				// A null or non-int scalar gives an empty int? and is treated like a count of 0.
				var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;
				if (result.HasValue && result == 1)
				{
					_Exists = true;
				}
			}
			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
		{
			if (_Exists == false)
				using (var command = new ITCSQLCommande(cst_AlterAddDiscountCartItems, System.Data.CommandType.Text, ITCTypeRequete.Execute))
				{
					// Exécution de la requete
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						// Any non-zero driver result counts as success.
						return ResultServiceHelper.NewResultOK();
					}

					// A zero driver result is reported as the ErrorUpdatingDatabase result.
					return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
				}
			// DiscountCartItems is already present, so the step succeeds with no change.
			return ResultServiceHelper.NewResultOK();
		}

		#endregion
	}
}
