/*
 * Creates the EBPSettingScheduleTask table with one row per AccountsId. Each row holds eleven
 * numbered task slots, Task0 to Task10, each with a priority and a name. It also holds a schedule:
 * a type, an interval, an active flag, one enable flag per weekday and a FromTime to ToTime
 * window. Init asks information_schema whether the AccountsId column exists and keeps the answer
 * in _Exists. Execute creates the table only when that column is missing and returns success
 * unchanged otherwise.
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
	internal sealed class _5_20_EBPSettingScheduleTask : AbstractDbVerXCallBack
	{
		//-----------------------------------------------------------------------------
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'EBPSettingScheduleTask' and Column_Name='AccountsId'";

		//-----------------------------------------------------------------------------
		private const string cst_CreateEBPSettingScheduleTask = @"CREATE TABLE EBPSettingScheduleTask(
	AccountsId int NOT NULL PRIMARY KEY ,
	Task0Priority int NULL,
	Task0Name nvarchar(255) NULL,
	Task1Priority int NULL,
	Task1Name nvarchar(255) NULL,
	Task2Priority int NULL,
	Task2Name nvarchar(255) NULL,
	Task3Priority int NULL,
	Task3Name nvarchar(255) NULL,
	Task4Priority int NULL,
	Task4Name nvarchar(255) NULL,
	Task5Priority int NULL,
	Task5Name nvarchar(255) NULL,
	Task6Priority int NULL,
	Task6Name nvarchar(255) NULL,
	Task7Priority int NULL,
	Task7Name nvarchar(255) NULL,
	Task8Priority int NULL,
	Task8Name nvarchar(255) NULL,
	Task9Priority int NULL,
	Task9Name nvarchar(255) NULL,
	Task10Priority int NULL,
	Task10Name nvarchar(255) NULL,
	Priority int NULL,
	ScheduleTaskType int NULL,
	Interval int NULL,
	Active bit NULL,
	IsEnabledSunday bit NULL,
	IsEnabledMonday bit NULL,
	IsEnabledTuesday bit NULL,
	IsEnabledWednesday bit NULL,
	IsEnabledThursday bit NULL,
	IsEnabledFriday bit NULL,
	IsEnabledSaturday bit NULL,
	FromTime datetime NULL,
	ToTime datetime NULL)";

		/// <summary>
		/// Set by Init from the probe on the AccountsId column, cased as the table declares
		/// it. The information_schema comparison therefore matches under any collation.
		/// When the count is 0, Execute runs the CREATE.
		/// </summary>
		private bool _Exists;
		//-----------------------------------------------------------------------------
		#region ICallBacks interface

		//-----------------------------------------------------------------------------
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var request = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
			{
				// The scalar is converted with as int?, so a null, or a value of another numeric
				// type, gives a null result and leaves _Exists false.
				var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, request) as int?;
				// Only a count of exactly 1 marks the table as present.
				if (result.HasValue)
					if (result.Value == 1)
						_Exists = true;
			}

			// Success is returned whether or not the column was found.
			return ResultServiceHelper.NewResultOK();
		}

		//-----------------------------------------------------------------------------
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			// _Exists is set only by Init, so Init must have run on this instance before Execute
			// for an existing table to be skipped.
			if (!_Exists)
			{
				using (var request = new ITCSQLCommande(cst_CreateEBPSettingScheduleTask, CommandType.Text, ITCTypeRequete.Text))
				{
					// Success is any non-zero result from ExecuteNonQuery. A zero result leaves
					// the using block and reaches the error below.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
						return ResultServiceHelper.NewResultOK();
				}
				// Reached only when the CREATE returned zero; by this point the using block has
				// already disposed of the request.
				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
			}
			else
				return ResultServiceHelper.NewResultOK();
		}

		//-----------------------------------------------------------------------------
		#endregion ICallBacks interface

	}//EndOfClass _5_20_EBPSettingScheduleTask. 
}//EndOfNamespace Ox.DataPlug.Application.VersX
