/*
 * Adds a nullable two-character DefaultLanguageISOCode column to SageMuranoSettings when it is
 * missing. Init sets _Exists only if the column count is exactly 1. Execute relies on that flag:
 * it issues the ALTER when the flag is false and returns success at once when it is true.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using System;
using System.Data;
using System.Linq;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
	internal sealed class _8_14_DataSageMuranoSettingsUpdate: AbstractDbVerXCallBack
	{
		#region Constants
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageMuranoSettings' and Column_Name='DefaultLanguageISOCode'";
		private const string cst_AlterAddDefaultLanguageISOCode = @"ALTER TABLE SageMuranoSettings ADD DefaultLanguageISOCode [nvarchar](2) NULL";
		#endregion Constants

		#region Fields
		/// <summary>
		/// Defaults to false, so if Init has not run, Execute attempts the ALTER.
		/// </summary>
		private Boolean _Exists;
		#endregion Fields

		#region Constructor

		public _8_14_DataSageMuranoSettingsUpdate() : base() { }

		#endregion Constructor

		#region Overrides

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande sqlCmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.SQLCommand))
			{
				// A null from the as-cast, or any count but 1, keeps the flag false.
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
				using (ITCSQLCommande sqlCmd = new ITCSQLCommande(cst_AlterAddDefaultLanguageISOCode, CommandType.Text, ITCTypeRequete.SQLCommand))
				{
					// Any non-zero return counts as success. A 0 leads past the using block to
					// ErrorUpdatingDatabase.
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
