/*
 * Adds a nullable nvarchar(35) MapOrderLoyaltyPointsUsed column to SageFRExportDocumentsSettings
 * when it is missing. Init counts the matching rows in information_schema.columns and keeps the
 * outcome in _Exists. Execute reads that flag, so Init has to run first for an existing column to
 * be seen. When the flag is false, Execute issues the ALTER and returns either success or
 * ErrorUpdatingDatabase.
 */
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using System;
using System.Data;
using System.Linq;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _8_00_DataSageFRExportOrdersSettingsUpdate: AbstractDbVerXCallBack
    {
		#region Constants
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRExportDocumentsSettings' and Column_Name='MapOrderLoyaltyPointsUsed'";
		private const string cst_AlterAddMapOrderLoyaltyPointsUsed = @"ALTER TABLE [SageFRExportDocumentsSettings] ADD MapOrderLoyaltyPointsUsed nvarchar(35) NULL";
		#endregion Constants

		#region Fields

		/// <summary>
		/// Set only when the count is exactly 1. In every other case it stays false, which makes
		/// Execute add the column.
		/// </summary>
		private Boolean _Exists;

		#endregion Fields

		#region Constructor

		public _8_00_DataSageFRExportOrdersSettingsUpdate() : base() { }

		#endregion Constructor

		#region Overrides

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande sqlCmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.SQLCommand))
			{
				// The as-cast gives null when the scalar is not a boxed Int32, and a null leaves
				// _Exists false.
				Int32? iExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCmd) as Int32?;
				if ((iExists.HasValue) && (iExists.Value == 1))
				{
					_Exists = true;
				}
			}

			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				using (ITCSQLCommande sqlCmd = new ITCSQLCommande(cst_AlterAddMapOrderLoyaltyPointsUsed, CommandType.Text, ITCTypeRequete.SQLCommand))
				{
					// Any non-zero return, negative included, is taken as success. Only 0 falls
					// through to the error.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCmd) != 0)
					{
                        return ResultServiceHelper.NewResultOK();
                    }
				}
				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }

            return ResultServiceHelper.NewResultOK();
		}

		#endregion Overrides
	}
}
