/*
 * Adds a nullable nvarchar(100) FamilyName column to the Products table as a database version
 * step. Init runs an existence probe against information_schema and keeps the result in _Exists.
 * Execute uses that flag, so Init must have run before it. Execute sends the ALTER only if
 * FamilyName was not found.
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

	internal sealed class _4_92_DataProductUpdate : AbstractDbVerXCallBack
	{
		#region Fields

		private const string cst_AlterAddFamilyName = "ALTER TABLE Products ADD FamilyName nvarchar(100) NULL";

		/// <summary>
		/// The CASE WHEN EXISTS form always yields a single 0 or 1 scalar, whether or not the
		/// column exists.
		/// </summary>
		private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'Products' and column_name = 'FamilyName')) then 1 else 0 end";

		private bool _Exists; 
		#endregion

		#region Methods

		public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
		{
			using ( var command = new ITCSQLCommande( cst_ColumnExists,
													  System.Data.CommandType.Text,
												      ITCTypeRequete.Execute))
			{
				// A non-int or null scalar gives an empty int?, so the flag stays false.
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
				using ( var command = new ITCSQLCommande(cst_AlterAddFamilyName, System.Data.CommandType.Text, ITCTypeRequete.Execute))
				{
					// Exécution de la requete
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						return ResultServiceHelper.NewResultOK();
					}

					return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
				}
			// FamilyName already exists, so the step completes without changes.
			return ResultServiceHelper.NewResultOK(); 
		}

		#endregion
	}
}
