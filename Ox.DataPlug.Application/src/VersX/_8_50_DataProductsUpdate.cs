/*
 * Adds the nullable ntext column AmountTaxList to Products when it is missing. Init probes
 * information_schema.columns and stores in _Exists whether exactly one match came back. Execute
 * reads that flag, so Init must run first on the same instance.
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
	internal sealed class _8_50_DataProductsUpdate : AbstractDbVerXCallBack
	{

		const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Products' and Column_Name='AmountTaxList'";
		/// <summary>
		/// False by default; any probe result other than 1, including null, leaves it false, so
		/// Execute attempts the ALTER.
		/// </summary>
		bool _Exists;
					
		const string cst_AlterAddAmountTaxList = "ALTER TABLE Products ADD AmountTaxList [ntext] NULL";
	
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
              
				// Ajouter la colonne AmountTaxList
				using (ITCSQLCommande command = new ITCSQLCommande(cst_AlterAddAmountTaxList, CommandType.Text, ITCTypeRequete.ReadOnly))
				{
					// A nonzero count from the driver means success. Zero falls through to the
					// error result, and the flag is not updated in either case.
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
