/*
 * Adds the nullable AppID and ConnectorName text columns to SchedulerTaskHistory as one database
 * version step. Init probes information_schema for AppID alone and records the result. When AppID
 * is absent, Execute runs the two ALTER TABLE statements in sequence and stops at the first one
 * that returns zero.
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
	internal sealed class _5_30_SchedulerTaskHistoryUpdate : AbstractDbVerXCallBack
	{
		//-----------------------------------------------------------------------------
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SchedulerTaskHistory' and Column_Name='AppID'";

		/// <summary>
		/// Set only by Init, when the AppID count is exactly 1. ConnectorName is never probed, so
		/// its presence is inferred from AppID.
		/// </summary>
		private bool _Exists;

		//-----------------------------------------------------------------------------
		#region ICallBacks interface

		//-----------------------------------------------------------------------------
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var request = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
			{
				// A null or non-int scalar becomes null through as int?, which leaves the flag
				// false.
				var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, request) as int?;
				if (result.HasValue)
					if (result.Value == 1)
						_Exists = true;
			}

			return ResultServiceHelper.NewResultOK();
		}

		//-----------------------------------------------------------------------------
		private const string cst_addAppIDColumn = @"ALTER TABLE [SchedulerTaskHistory] ADD [AppID] nvarchar(50) NULL";
		/// <summary>
		/// ConnectorName is added only after the AppID statement has succeeded.
		/// </summary>
		private const string cst_addConnectorNameColumn = @"ALTER TABLE [SchedulerTaskHistory] ADD [ConnectorName] nvarchar(100) NULL";


		//-----------------------------------------------------------------------------
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				using (var request = new ITCSQLCommande(cst_addAppIDColumn, CommandType.Text, ITCTypeRequete.Text))
				{
					// A zero result here skips the second ALTER entirely and reaches the error
					// return.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
					{
						using (var request2 = new ITCSQLCommande(cst_addConnectorNameColumn, CommandType.Text, ITCTypeRequete.Text))
						{
							// Success requires both statements to return non-zero.
							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request2) != 0)
								return ResultServiceHelper.NewResultOK();
						}
					}
				}
				// Reached when either statement returned zero, including the case where the first
				// statement has already added AppID. Nothing here removes a column that was
				// already added.
				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
			}
			else
				return ResultServiceHelper.NewResultOK();
		}

		//-----------------------------------------------------------------------------
		#endregion ICallBacks interface

	}//EndOfClass _5_30_SchedulerTaskHistoryUpdate 
}//EndOfNamespace Ox.DataPlug.Application.VersX
