/*
 * Adds a nullable bit column, StopProcessingDiscount, to the DiscountRules table as one database
 * version step. Init counts the matching rows in information_schema.columns and records whether
 * the column is already there. Execute then either runs the ALTER TABLE or returns success without
 * touching the database, so Init has to run first for the check to have any effect.
 */
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;
using ITCSQLCommande = IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande;
using ITCTypeRequete = IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
	//-----------------------------------------------------------------------------
	internal sealed class _5_01_DiscountRulesUpdate : AbstractDbVerXCallBack
	{
		//-----------------------------------------------------------------------------
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'DiscountRules' and Column_Name='StopProcessingDiscount'";

		/// <summary>
		/// Carries Init's answer over to Execute. It stays false unless the probe returned exactly
		/// 1, so an Execute without a prior Init attempts the ALTER.
		/// </summary>
		private bool _Exists;

		//-----------------------------------------------------------------------------
		#region ICallBacks interface

		//-----------------------------------------------------------------------------
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var request = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
			{
				// The as int? cast yields null for a null or non-int scalar. Only a count of
				// exactly 1 sets the flag; 0 or any other value leaves it false.
				var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, request) as int?;
				if (result.HasValue)
					if (result.Value == 1)
						_Exists = true;
			}

			// Init reports success whatever the probe found; the decision is left to Execute.
			return ResultServiceHelper.NewResultOK();
		}

		//-----------------------------------------------------------------------------
		private const string cst_addStopProcessingDiscountColumn = @"ALTER TABLE [DiscountRules] ADD [StopProcessingDiscount] bit NULL";

		//-----------------------------------------------------------------------------
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				using (var request = new ITCSQLCommande(cst_addStopProcessingDiscountColumn, CommandType.Text, ITCTypeRequete.Text))
				{
					// Any non-zero return from ExecuteNonQuery is read as success. A zero return
					// leaves the using block and falls to the error result below.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
						return ResultServiceHelper.NewResultOK();
				}
				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
			}
			else
				return ResultServiceHelper.NewResultOK();
		}

		//-----------------------------------------------------------------------------
		#endregion ICallBacks interface

	}//EndOfClass _5_01_DiscountRulesUpdate 
}//EndOfNamespace Ox.DataPlug.Application.VersX
