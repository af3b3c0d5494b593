/*
 * Replaces the single LastProductSync column of SageFRSettings with seven per-language DateTime
 * columns, LastProductSyncFR through LastProductSyncCA. Init probes for LastProductSyncFR and
 * stores the result in _Exists. When that flag is false, Execute drops the old column and then
 * adds the seven new ones, one statement at a time. Each statement runs only if the previous one
 * returned a nonzero count, and the first zero aborts with the database-update error. Init has to
 * run before Execute for the skip to work.
 */
using System;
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
	sealed class _7_73_DataSageFRSettingsUpdate : AbstractDbVerXCallBack
	{
		#region Constant(s)

		/// <summary>
		/// The probe looks in table SageFRSettings, the table every ALTER below targets, for
		/// LastProductSyncFR, the first column this step adds.
		/// </summary>
		const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRSettings' and Column_Name='LastProductSyncFR'";

		/// <summary>
		/// This statement runs first in Execute, so the step needs LastProductSync to exist; the
		/// 7_72 step adds it.
		/// </summary>
		const string cst_AlterDropLastProductSync =
			"ALTER TABLE SageFRSettings DROP COLUMN LastProductSync";
		/// <summary>
		/// Execute adds the columns ending in FR, EN, IT, DE, NL, ES and CA in that order.
		/// </summary>
		const string cst_AlterAddLastProductSyncFR =
			"ALTER TABLE SageFRSettings ADD LastProductSyncFR  DateTime NULL";
		const string cst_AlterAddLastProductSyncEN =
			"ALTER TABLE SageFRSettings ADD LastProductSyncEN  DateTime NULL";
		const string cst_AlterAddLastProductSyncIT =
			"ALTER TABLE SageFRSettings ADD LastProductSyncIT  DateTime NULL";
		const string cst_AlterAddLastProductSyncDE =
			"ALTER TABLE SageFRSettings ADD LastProductSyncDE  DateTime NULL";
		const string cst_AlterAddLastProductSyncNL =
			"ALTER TABLE SageFRSettings ADD LastProductSyncNL  DateTime NULL";
		const string cst_AlterAddLastProductSyncES =
			"ALTER TABLE SageFRSettings ADD LastProductSyncES  DateTime NULL";
		const string cst_AlterAddLastProductSyncCA =
			"ALTER TABLE SageFRSettings ADD LastProductSyncCA  DateTime NULL";

		#endregion

		#region Init

		/// <summary>
		/// True when the probe finds LastProductSyncFR; Execute then does nothing and returns
		/// success.
		/// </summary>
		bool _Exists;

		#endregion

		public _7_73_DataSageFRSettingsUpdate()
		{

		}

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var request = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
			{				
				// A null or non-int scalar makes the cast give null, which leaves _Exists false.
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
				using (var request = new ITCSQLCommande(cst_AlterDropLastProductSync, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
				{
					// Nothing in this method undoes a statement that already ran, so a failure
					// partway leaves the earlier changes in place. For example, if the ES add
					// returns 0, the drop and the FR to NL adds stay and the error is returned.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
					{
						using (var request2 = new ITCSQLCommande(cst_AlterAddLastProductSyncFR, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
						{
							// Once this add succeeds, a later run of Init finds LastProductSyncFR
							// and skips the whole step, even if a column after FR was never added.
							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request2) != 0)
							{
								using (var request3 = new ITCSQLCommande(cst_AlterAddLastProductSyncEN, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
								{
									if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request3) != 0)
									{
										using (var request4 = new ITCSQLCommande(cst_AlterAddLastProductSyncIT, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
										{
											if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request4) != 0)
											{
												using (var request5 = new ITCSQLCommande(cst_AlterAddLastProductSyncDE, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
												{
													if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request5) != 0)
													{
														using (var request6 = new ITCSQLCommande(cst_AlterAddLastProductSyncNL, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
														{
															if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request6) != 0)
															{
																using (var request7 = new ITCSQLCommande(cst_AlterAddLastProductSyncES, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
																{
																	if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request7) != 0)
																	{
																		using (var request8 = new ITCSQLCommande(cst_AlterAddLastProductSyncCA, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
																		{
																			if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request8) != 0)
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
							}
						}
					}
				}

				// Reached by a zero return anywhere in the chain, from the drop through the CA
				// add.
				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);							
			}
			return ResultServiceHelper.NewResultOK();
		}
	}
}
