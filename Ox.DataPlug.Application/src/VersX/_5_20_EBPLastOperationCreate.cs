/*
 * Creates the EBPLastOperation table, keyed on the pair AccountsID and Hashcode, as one database
 * version step. Init probes information_schema.columns for the AccountsID column of that table and
 * stores the outcome in _Exists. Execute runs the CREATE TABLE only when the probe did not report
 * the column, and otherwise returns success without touching the database.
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
	internal sealed class _5_20_EBPLastOperationCreate : AbstractDbVerXCallBack
	{
		//-----------------------------------------------------------------------------
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'EBPLastOperation' and Column_Name='AccountsID'";

		//-----------------------------------------------------------------------------
		private const string cst_CreateEBPLastOperation = @"CREATE TABLE EBPLastOperation(
	AccountsID int NOT NULL,
	Hashcode nvarchar(255) NOT NULL,
	LastImportProduct datetime NULL,
	LastImportUser datetime NULL,
	LastExportOrder datetime NULL,
    PRIMARY KEY (AccountsID, Hashcode))";

		/// <summary>
		/// Shared between Init and Execute. It defaults to false, so the table is created unless
		/// Init saw a count of exactly 1.
		/// </summary>
		private bool _Exists;
		//-----------------------------------------------------------------------------
		#region ICallBacks interface

		//-----------------------------------------------------------------------------
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var request = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
			{
				// A missing or non-int scalar becomes null through the as int? cast, and a null
				// result is treated as an absent table.
				var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, request) as int?;
				if (result.HasValue)
					if (result.Value == 1)
						_Exists = true;
			}

			// Init returns success in both outcomes of the probe.
			return ResultServiceHelper.NewResultOK();
		}

		//-----------------------------------------------------------------------------
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				using (var request = new ITCSQLCommande(cst_CreateEBPLastOperation, CommandType.Text, ITCTypeRequete.Text))
				{
					// Any non-zero return counts as success. A zero return drops to the error
					// result carrying SR.ErrorUpdatingDatabase.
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

	}//EndOfClass _5_20_EBPLastOperationCreate. 
}//EndOfNamespace Ox.DataPlug.Application.VersX
