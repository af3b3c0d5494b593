/*
 * Creates the AccountingJournalEntries table as one schema step in the versioning callback
 * sequence. Only Init does any work: it runs the CREATE TABLE statement through the manager driver
 * taken from the callback arguments. It then reports either success or the localized
 * database-update error. Execute, Finish and RollBack report success without touching the
 * database, so undoing this step does not drop the table.
 */
#pragma warning disable CS1591
using System.Data;

using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;

using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.Utils;

namespace Ox.DataPlug.Application.VersX
{
	internal sealed class _4_01_DataAccountingJournalCreate : Ox.Sys.OxObject, IOxDbVersXCallBack
	{
		/// <summary>
		/// ID is an identity key starting at 1. AccountName, Const1 to Const5, Transferred and
		/// SentToValnetia accept nulls, and every other column must be supplied on insert.
		/// </summary>
		private const string CST_CREATE_ACCOUNTINGENTRIESJOURNAL = "CREATE TABLE AccountingJournalEntries (" +
														"ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY," +
														"AccountsID int NOT NULL," +
														"ValnetiaID int NOT NULL, " +
														"LineNumber int NOT NULL," +
														"Journal nvarchar(10) NOT NULL, " +
														"Account nvarchar(20) NOT NULL, " +
														"AccountName nvarchar(100), " +
														"EntryNumber nvarchar(20) NOT NULL, " +
														"EntryText nvarchar(100) NOT NULL," +
														"Total float NOT NULL," +
														"EntryType nvarchar(1) NOT NULL," +
														"EntryDate datetime NOT NULL," +
														"EntryDueDate datetime NOT NULL," +
														"Currency nvarchar(3) NOT NULL," +
														"Const1 nvarchar(20) NULL," +
														"Const2 nvarchar(20) NULL," +
														"Const3 nvarchar(20) NULL," +
														"Const4 nvarchar(20) NULL," +
														"Const5 nvarchar(20) NULL," +
														"Transferred bit NULL," +
														"Created datetime NOT NULL," +
														"Modified datetime NOT NULL," +
														"SentToValnetia datetime NULL)";

		#region IOxDbVersXCallBack Membres

		public IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{


			using (ITCSQLCommande lCommand = new ITCSQLCommande(CST_CREATE_ACCOUNTINGENTRIESJOURNAL, CommandType.Text, ITCTypeRequete.Query))
			{
				// The driver's return value decides the outcome. Any nonzero value is taken as
				// success, while zero falls through to the error result below after the command
				// has been disposed.
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lCommand) != 0)                        // GO!
					return ResultServiceHelper.NewResultOK();
			}

			return ResultServiceHelper.NewError(new[] { SR.ErrorUpdatingDatabase });
		}

		/// <summary>
		/// No rows are seeded here; Init leaves the table empty.
		/// </summary>
		public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}

		public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}

		/// <summary>
		/// Returns success without removing anything, so after a rollback AccountingJournalEntries
		/// is still in place.
		/// </summary>
		public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}

		#endregion
	}
}
