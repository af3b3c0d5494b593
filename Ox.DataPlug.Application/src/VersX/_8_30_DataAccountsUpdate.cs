/*
 * Adds the nullable bit column DiscountRulesUseStockID to the Accounts table when it is missing.
 * Init counts the matching rows in information_schema.columns and stores the outcome in _Exists.
 * Execute reads that flag, so Init must run first on the same instance; otherwise the flag stays
 * false and the ALTER is attempted anyway.
 */
using System.Linq;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;
using System.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
	/// <summary>
	/// Add DiscountRulesUseStockID in table Accounts
	/// </summary>
	internal sealed class _8_30_DataAccountsUpdate : AbstractDbVerXCallBack
	{

		const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Accounts' and Column_Name='DiscountRulesUseStockID'";
		/// <summary>
		/// Set only when the probe returns exactly 1; a null result or any other count leaves it
		/// false.
		/// </summary>
		bool _Exists;

		const string cst_AlterAddDiscountRulesUseStockID = "ALTER TABLE Accounts ADD DiscountRulesUseStockID bit"; 
	
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ReadOnly))
			{
				int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;
				if (result != null && result == 1)
					_Exists = true;
			}
			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				// Ajouter la colonne DiscountRulesUseStockID    
				using (ITCSQLCommande command = new ITCSQLCommande(cst_AlterAddDiscountRulesUseStockID, CommandType.Text, ITCTypeRequete.ReadOnly))
				{
					// A nonzero count from the driver is taken as success; zero falls through to
					// the error result below, and the flag is not updated either way.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
						return ResultServiceHelper.NewResultOK();
				}
                
				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
			}
			return ResultServiceHelper.NewResultOK();
		}

		#region Ctor.
		#endregion

	}
}
