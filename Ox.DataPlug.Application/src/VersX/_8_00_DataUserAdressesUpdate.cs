/*
 * Init runs one query that counts how many of the eight address columns it finds on
 * UsersAddresses, and stores in _Exists whether all of them are there. Execute reads that flag, so
 * calling it without Init first leaves the flag false and changes nothing. When the flag is set,
 * Execute takes fresh commands from CommandList and runs the ALTER COLUMN statements one at a time
 * in list order. It returns ErrorUpdatingDatabase at the first statement that reports 0 and skips
 * the rest. Every other path returns success.
 */
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Widens eight UsersAddresses columns to nvarchar(50) NULL. It runs only when Init counts
    /// all eight of the listed columns.
    /// </summary>
    internal sealed class _8_00_DataUserAdressesUpdate: AbstractDbVerXCallBack
    {
		#region Constants
		/// <summary>
		/// Count(2) counts rows just as Count(1) does. The result grows by one for each listed name
		/// found among the columns of a table named UsersAddresses.
		/// </summary>
		private const string cst_ColumnsExists = @"select Count(2) from information_schema.columns where table_name = 'UsersAddresses' 
													and (Column_Name='AddressBuilding'
														 or Column_Name='AddressFloor'
                                                         or Column_Name='AddressStreet'
                                                         or Column_Name='AddressOtherInfo'
                                                         or Column_Name='AddressL1'
                                                         or Column_Name='AddressL2'
                                                         or Column_Name='AddressL3'
                                                         or Column_Name='AddressL4'
													)
													";
		private const string cst_AlterColAddressFloor = @"ALTER TABLE UsersAddresses ALTER COLUMN AddressFloor [nvarchar](50) NULL";
		private const string cst_AlterColAddressBuilding = @"ALTER TABLE UsersAddresses ALTER COLUMN AddressBuilding [nvarchar](50) NULL";
		private const string cst_AlterColAddressStreet = @"ALTER TABLE UsersAddresses ALTER COLUMN AddressStreet [nvarchar](50) NULL";
		private const string cst_AlterColAddressOtherInfo = @"ALTER TABLE UsersAddresses ALTER COLUMN AddressOtherInfo [nvarchar](50) NULL";
		private const string cst_AlterColAddressL1 = @"ALTER TABLE UsersAddresses ALTER COLUMN AddressL1 [nvarchar](50) NULL";
		private const string cst_AlterColAddressL2 = @"ALTER TABLE UsersAddresses ALTER COLUMN AddressL2 [nvarchar](50) NULL";
		private const string cst_AlterColAddressL3 = @"ALTER TABLE UsersAddresses ALTER COLUMN AddressL3 [nvarchar](50) NULL";
		private const string cst_AlterColAddressL4 = @"ALTER TABLE UsersAddresses ALTER COLUMN AddressL4 [nvarchar](50) NULL";
		#endregion Constants

		#region Fields
		/// <summary>
		/// True only after Init has seen all eight columns. It gates every ALTER in Execute.
		/// </summary>
		private Boolean _Exists;
		#endregion Fields

		#region Constructor

		public _8_00_DataUserAdressesUpdate() : base() { }

		#endregion Constructor

		#region Overrides
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande sqlCmd = new ITCSQLCommande(cst_ColumnsExists, CommandType.Text, ITCTypeRequete.SQLCommand))
			{
				Int32? iExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCmd) as Int32?;
				// Only a count of exactly 8 sets _Exists. With 0 to 7 matching columns
				// the widening is skipped and the step still reports success.
				if ((iExists.HasValue) && (iExists.Value == 8))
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
					// A return of 0 stops the loop, while a negative or positive count lets the
					// next statement run. For example, if the third statement (AddressStreet)
					// returns 0, Floor and Building have already run and OtherInfo through L4 do
					// not.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCmd) == 0)
					{
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
				}
				return ResultServiceHelper.NewResultOK();
			}

            return ResultServiceHelper.NewResultOK();
		}

		/// <summary>
		/// Builds a new list of eight commands on each call, in the order Floor, Building, Street,
		/// OtherInfo, then L1 to L4. Execute runs them in that order.
		/// </summary>
		private List<ITCSQLCommande> CommandList()
		{
			return new List<ITCSQLCommande>()
			{
				new ITCSQLCommande(cst_AlterColAddressFloor, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterColAddressBuilding, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterColAddressStreet, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterColAddressOtherInfo, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterColAddressL1, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterColAddressL2, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterColAddressL3, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterColAddressL4, CommandType.Text, ITCTypeRequete.SQLCommand)
			};
		}
		#endregion Overrides
	}
}
