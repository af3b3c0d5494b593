/*
 * Adds the LastCustomerSync and LastProductSync DateTime columns to SageFRSettings as one schema
 * step. Init probes information_schema for LastCustomerSync and records the answer in _Exists.
 * Execute runs the two ALTER statements in order only while that flag is false. Init must
 * therefore run before Execute, because a fresh instance starts with _Exists false and would
 * attempt the ALTERs.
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
	sealed class _7_72_DataSageFRSettingsUpdate : AbstractDbVerXCallBack
	{
		#region Constant(s)

		const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRSettings' and Column_Name='LastCustomerSync'";

		const string cst_AlterAddLastCustomerSync =
			"ALTER TABLE SageFRSettings ADD LastCustomerSync DateTime NULL";
		const string cst_AlterAddLastProductSync =
			"ALTER TABLE SageFRSettings ADD LastProductSync  DateTime NULL";
		#endregion

		#region Init

		/// <summary>
		/// Set only by Init, and only when the probe returns exactly 1.
		/// </summary>
		bool _Exists;

		#endregion

		public _7_72_DataSageFRSettingsUpdate()
		{

		}

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var request = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
			{				
				// The 'as int?' cast gives null for a null or non-int scalar, so any such result
				// counts as the column being absent.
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
				using (var request = new ITCSQLCommande(cst_AlterAddLastCustomerSync, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
				{
					// A zero return stops the chain before LastProductSync is tried and falls
					// through to the error result.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
					{
						using (var request2 = new ITCSQLCommande(cst_AlterAddLastProductSync, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
						{
							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request2) != 0)
							{
								return ResultServiceHelper.NewResultOK();
							}
						}
					}
				}

				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);							
			}
			return ResultServiceHelper.NewResultOK();
		}
	}
}
