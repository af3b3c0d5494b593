/*
 * Adds six tax-related columns to Accounts: TaxEngineVersion, CountryHoldingSite, DefaultTaxRate,
 * DefaultUserTaxClass, DefaultUEUserTaxClass and TaxEngineSettingsNeedsToUpload. Init probes
 * information_schema for TaxEngineVersion alone and stores the outcome in _Exists, which Execute
 * reads, so Init must run first. When the flag is false, Execute runs the six ALTER statements in
 * that order. Each one runs only after the previous one returned a nonzero count, and the first
 * zero ends with the database-update error.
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
	sealed class _8_50_DataAccountsUpdate : AbstractDbVerXCallBack
	{
		#region Constant(s)

		const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Accounts' and Column_Name='TaxEngineVersion'";

		const string cst_AlterAddTaxEngineVersion =
			"ALTER TABLE Accounts ADD TaxEngineVersion tinyint";
		const string cst_AlterAddCountryHoldingSite =
			"ALTER TABLE Accounts ADD CountryHoldingSite  [nvarchar] (2) NULL";
		const string cst_AlterAddDefaultTaxRate =
			"ALTER TABLE Accounts ADD DefaultTaxRate int";
		const string cst_AlterAddDefaultUserTaxClass =
			"ALTER TABLE Accounts ADD DefaultUserTaxClass int";
		const string cst_AlterAddDefaultUEUserTaxClass =
			"ALTER TABLE Accounts ADD DefaultUEUserTaxClass int";
		const string cst_AlterAddTaxEngineSettingsNeedsToUpload =
			"ALTER TABLE Accounts ADD TaxEngineSettingsNeedsToUpload bit";
		#endregion

		#region Init

		/// <summary>
		/// Reflects only TaxEngineVersion; the other five columns are never probed.
		/// </summary>
		bool _Exists;

		#endregion

		public _8_50_DataAccountsUpdate()
		{

		}

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var request = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
			{				
				// The 'as int?' cast turns a null or non-int scalar into null, which leaves
				// _Exists false.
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
				using (var request = new ITCSQLCommande(cst_AlterAddTaxEngineVersion, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
				{
					// The statements are issued one by one and nothing in this method undoes them.
					// A zero at, say, the DefaultTaxRate add leaves TaxEngineVersion and
					// CountryHoldingSite in the table and returns the error.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
					{
						// Once TaxEngineVersion exists, a later Init sets _Exists and Execute
						// skips everything, whether or not the remaining columns were added.
						using (var request2 = new ITCSQLCommande(cst_AlterAddCountryHoldingSite, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
						{
							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request2) != 0)
							{
								using (var request3 = new ITCSQLCommande(cst_AlterAddDefaultTaxRate, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
								{
									if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request3) != 0)
									{
										using (var request4 = new ITCSQLCommande(cst_AlterAddDefaultUserTaxClass, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
										{
											if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request4) != 0)
											{
												using (var request5 = new ITCSQLCommande(cst_AlterAddDefaultUEUserTaxClass, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
												{
													if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request5) != 0)
													{
														using (var request6 = new ITCSQLCommande(cst_AlterAddTaxEngineSettingsNeedsToUpload, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
														{
															if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request6) != 0)
															{
																return ResultServiceHelper.NewResultOK();
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}

				// Covers a zero return from any of the six statements; when the column already
				// exists, Execute returns success below instead.
				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);							
			}
			return ResultServiceHelper.NewResultOK();
		}
	}
}
