/*
 * Adds a bit column named GenerateTextAttributInOrderLines to SageFRExportOrdersSettings during a
 * database version step. Init counts the matching rows in information_schema.columns and sets
 * _Exists only when that count is exactly 1. Execute reads the flag set by Init, so the calls must
 * come in that order. Execute sends the ALTER only when the flag is false.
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

	internal sealed class _4_92_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
	{
		#region Fields

		/// <summary>
		/// This probe returns a count instead of a 1 or 0 flag. Init treats only a count of exactly
		/// 1 as present, so a count of 0, or any other count, leaves _Exists false.
		/// </summary>
		private const string cst_ColumnExists = "select Count(1)" +
		                                        " from information_schema.columns" +
		                                        " where table_name = 'SageFRExportOrdersSettings' and Column_Name='GenerateTextAttributInOrderLines'";
		/// <summary>
		/// Set by Init and read by Execute. Left false when Init was not called.
		/// </summary>
		private bool _Exists;

		private const string cst_AlterAddGenerateTextAttributInOrderLines = "ALTER TABLE [SageFRExportOrdersSettings] ADD [GenerateTextAttributInOrderLines] bit";

		#endregion

		#region Methods

		public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
		{
			using (var command = new ITCSQLCommande(cst_ColumnExists,
			                                        System.Data.CommandType.Text,
			                                        ITCTypeRequete.Execute))
			{
				// The count is cast with as to int?, so it sets the flag only if the scalar is an
				// int equal to 1.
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
				using (var command = new ITCSQLCommande(cst_AlterAddGenerateTextAttributInOrderLines,
				                                        System.Data.CommandType.Text,
				                                        ITCTypeRequete.Execute))
				{
					// Exécution de la requete
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						// A non-zero driver result is taken as the column having been added.
						return ResultServiceHelper.NewResultOK();
					}

					// Zero from the driver returns the localized ErrorUpdatingDatabase result.
					return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
				}
			// The count was 1 at Init, so no ALTER is sent.
			return ResultServiceHelper.NewResultOK();
		}

		#endregion
	}
}
