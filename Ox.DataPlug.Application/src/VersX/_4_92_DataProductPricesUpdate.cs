/*
 * Adds a nullable nvarchar(50) DiscountRuleName column to ProductPrices as a database version
 * step. Init probes information_schema and caches the result in _Exists. Execute must follow Init
 * on the same instance because it reads that flag, and it sends the ALTER only when the column is
 * absent.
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

	internal sealed class _4_92_DataProductPricesUpdate : AbstractDbVerXCallBack
	{
		#region Fields

		private const string cst_AlterAddDiscountRuleName = "ALTER TABLE ProductPrices ADD [DiscountRuleName] nvarchar(50) NULL";

		/// <summary>
		/// The two literals join into one query that returns 1 when DiscountRuleName exists and 0
		/// otherwise.
		/// </summary>
		private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'ProductPrices'" +
		                                        " and column_name = 'DiscountRuleName')) then 1 else 0 end";

		private bool _Exists; 
		#endregion

		#region Methods

		public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
		{
			using ( var command = new ITCSQLCommande( cst_ColumnExists,
													  System.Data.CommandType.Text,
												      ITCTypeRequete.Execute))
			{
				// Only an int scalar equal to 1 marks the column as present.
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
			if ( _Exists == false )
				using ( var command = new ITCSQLCommande(cst_AlterAddDiscountRuleName, System.Data.CommandType.Text, ITCTypeRequete.Execute))
				{
					// Exécution de la requete
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						// A non-zero driver result means the column was added.
						return ResultServiceHelper.NewResultOK();
					}

					// A zero driver result ends the step with the localized ErrorUpdatingDatabase
					// result.
					return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
				}
			// The column existed at Init, so no SQL runs here.
			return ResultServiceHelper.NewResultOK(); 
		}

		#endregion
	}
}
