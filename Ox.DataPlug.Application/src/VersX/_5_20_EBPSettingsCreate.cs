/*
 * Creates the EBPSettings table with one row per AccountsID. Each row holds folder and executable
 * paths, SDK credentials, last import and export timestamps, per-language item flags and a
 * scheduler switch. Apart from the key, SDKUser is the only NOT NULL column, so any insert must
 * supply it. Init checks information_schema.columns for the AccountsID column and stores the
 * result. Execute issues the CREATE TABLE only when that check did not find the column.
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
	internal sealed class _5_20_EBPSettingsCreate : AbstractDbVerXCallBack
	{
		//-----------------------------------------------------------------------------
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'EBPSettings' and Column_Name='AccountsID'";

		//-----------------------------------------------------------------------------
		private const string cst_CreateEBPsettings = @"CREATE TABLE EBPSettings(
	AccountsID int NOT NULL PRIMARY KEY,
	FolderPath nvarchar(255) NULL,
	ExecutablePath nvarchar(255) NULL,
	SDKUser nvarchar(50) NOT NULL,
	SDKPassword nvarchar(50) NULL,
	LastImportProduct datetime NULL,
	LastImportUser datetime NULL,
	LastExportOrder datetime NULL,
	ItemFR bit NULL,
	ItemEN bit NULL,
	ItemIT bit NULL,
	ItemDE bit NULL,
	ItemES bit NULL,
	ItemNL bit NULL,
    ActiveScheduler bit NULL,
	EBPCryptedPassword nvarchar(100) NULL)";

		/// <summary>
		/// False until Init sees a count of exactly 1. Execute reads it to choose between creating
		/// the table and skipping.
		/// </summary>
		private bool _Exists;

		//-----------------------------------------------------------------------------
		#region ICallBacks interface

		//-----------------------------------------------------------------------------
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var request = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
			{
				// A null or non-int scalar becomes null via as int?, which is treated like a
				// missing table.
				var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, request) as int?;
				if (result.HasValue)
					if (result.Value == 1)
						_Exists = true;
			}

			// Init returns success whether or not the table was found.
			return ResultServiceHelper.NewResultOK();
		}

		//-----------------------------------------------------------------------------
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				using (var request = new ITCSQLCommande(cst_CreateEBPsettings, CommandType.Text, ITCTypeRequete.Text))
				{
					// A non-zero return from ExecuteNonQuery counts as success. A zero return
					// leads to the SR.ErrorUpdatingDatabase result below.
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

	}//EndOfClass _5_20_EBPSettingsCreate
}//EndOfNamespace Ox.DataPlug.Application.VersX
