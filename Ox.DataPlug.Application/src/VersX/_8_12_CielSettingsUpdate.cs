/*
 * Sets ActiveScheduler to 1 on every CielSettings row, but only when Init finds that column. Init
 * stores the result of a count check in _Exists, and Execute reads it. When the flag is false, or
 * Init was never called, Execute changes nothing and reports success.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    public class _8_12_CielSettingsUpdate:AbstractDbVerXCallBack
    {
		#region Constants
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'CielSettings' and Column_Name='ActiveScheduler'";
		private const string cst_UpdateActiveScheduler = @"UPDATE CielSettings SET ActiveScheduler = 1";
		#endregion Constants

		#region Fields

		private Boolean _Exists;
		#endregion Fields

		#region Overrides

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande sqlCmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.SQLCommand))
			{
				Int32? iExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCmd) as Int32?;
				// Any count other than 1, or a null from the as-cast, leaves _Exists false.
				if ((iExists.HasValue) && (iExists.Value == 1))
				{
					_Exists = true;
				}
			}

			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (_Exists)
			{
				foreach (ITCSQLCommande sqlCmd in CommandList())
				{
					// Only a negative return counts as failure here. Zero rows, as with an empty
					// CielSettings table, still pass on to the OK result.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCmd) < 0)
					{
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
				}
			}

            return ResultServiceHelper.NewResultOK();
		}

		/// <summary>
		/// Holds a single command, and Execute walks it the same way it would walk a longer list.
		/// </summary>
		private List<ITCSQLCommande> CommandList()
		{
			return new List<ITCSQLCommande>()
			{
				new ITCSQLCommande(cst_UpdateActiveScheduler, CommandType.Text, ITCTypeRequete.SQLCommand)
			};
		}

		#endregion Overrides
	}
}
