/*
 * Two schema-version callbacks, each creating one per-account scheduling table with a single
 * CREATE TABLE statement sent as plain text. In both, Init wraps the SQL in an ITCSQLCommande and
 * runs it with ITCManagerDriver.ExecuteNonQuery on the driver carried by the callback arguments.
 * It then turns the returned count into an IResult: any non-zero count is success, and zero gives
 * the ErrorUpdatingDatabase resource error. The SageFR class also overrides Execute so that it
 * only reports success, while the DravaTix class leaves Execute to the base class. Neither class
 * keeps state between calls, and each command is built and disposed inside one method.
 */
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using System.Security;
using System.Data;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
	#region CreateTable DravaTixSettingScheduleTask
	/// <summary>
	/// Creates the DravaTixSettingScheduleTask table, one row per account, holding up to
	/// eleven named tasks with their priorities plus the schedule window. All of its work is done
	/// in Init.
	/// </summary>
	internal sealed class _4_01_DataDravaTixSettingScheduleTaskCreate : AbstractDbVerXCallBack
	{
		/// <summary>
		/// Every column except AccountsId allows NULL, so a row can be stored with only the account
		/// id and filled in later. Each task slot is a Priority/Name pair that shares an index,
		/// from Task0Priority with Task0Name up to Task10. Names are capped at 255 characters, and
		/// the seven IsEnabled bits give one flag per weekday, starting with Sunday. FromTime and
		/// ToTime are full datetime values rather than time-only columns, and the text uses no
		/// parameters.
		/// </summary>
		private const string cst_Create_DravaTixSettingsScheduleTask =@"CREATE TABLE DravaTixSettingScheduleTask(
	                                                                            [AccountsId] int NOT NULL PRIMARY KEY,
	                                                                            [Task0Priority] [int] NULL,
	                                                                            [Task0Name] [nvarchar](255) NULL,
	                                                                            [Task1Priority] [int] NULL,
	                                                                            [Task1Name] [nvarchar](255) NULL,
	                                                                            [Task2Priority] [int] NULL,
	                                                                            [Task2Name] [nvarchar](255) NULL,
	                                                                            [Task3Priority] [int] NULL,
	                                                                            [Task3Name] [nvarchar](255) NULL,
	                                                                            [Task4Priority] [int] NULL,
	                                                                            [Task4Name] [nvarchar](255) NULL,
	                                                                            [Task5Priority] [int] NULL,
	                                                                            [Task5Name] [nvarchar](255) NULL,
	                                                                            [Task6Priority] [int] NULL,
	                                                                            [Task6Name] [nvarchar](255) NULL,
	                                                                            [Task7Priority] [int] NULL,
	                                                                            [Task7Name] [nvarchar](255) NULL,
	                                                                            [Task8Priority] [int] NULL,
	                                                                            [Task8Name] [nvarchar](255) NULL,
	                                                                            [Task9Priority] [int] NULL,
	                                                                            [Task9Name] [nvarchar](255) NULL,
	                                                                            [Task10Priority] [int] NULL,
	                                                                            [Task10Name] [nvarchar](255) NULL,
	                                                                            [Priority] [int] NULL,
	                                                                            [ScheduleTaskType] [int] NULL,
	                                                                            [Interval] [int] NULL,
	                                                                            [Active] [bit] NULL,
	                                                                            [IsEnabledSunday] [bit] NULL,
	                                                                            [IsEnabledMonday] [bit] NULL,
	                                                                            [IsEnabledTuesday] [bit] NULL,
	                                                                            [IsEnabledWednesday] [bit] NULL,
	                                                                            [IsEnabledThursday] [bit] NULL,
	                                                                            [IsEnabledFriday] [bit] NULL,
	                                                                            [IsEnabledSaturday] [bit] NULL,
	                                                                            [FromTime] [datetime] NULL,
	                                                                            [ToTime] [datetime] NULL) ";
		/// <summary>
		/// Builds and runs the CREATE TABLE in one step and returns its outcome directly; nothing
		/// is caught here, so an exception thrown by the command or the driver passes straight to
		/// the caller of Init.
		/// </summary>
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			// CommandType.Text makes the driver take the constant as literal SQL rather than a
			// stored procedure name, and the using block disposes the command on both the success
			// return and the error return.
			using (ITCSQLCommande lit_Data = new ITCSQLCommande(cst_Create_DravaTixSettingsScheduleTask, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
			{
				// Only a return of exactly 0 counts as failure. For example, if the driver reports
				// -1 for a DDL statement, -1 != 0 holds and Init returns OK, and a positive count
				// behaves the same way.
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data) != 0)
				{
					// Success is decided from the driver's return value alone; the table is not
					// queried afterwards to confirm that it exists.
					return ResultServiceHelper.NewResultOK();
				}
				// Reached only when ExecuteNonQuery returns 0. The only argument passed is the
				// shared ErrorUpdatingDatabase resource, the same one every callback in these
				// files uses, so this call itself supplies no table name.
				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
			}
		}

	}
	#endregion

	#region CreateTable SageFRSettingScheduleTask
	/// <summary>
	/// Creates SageFRSettingScheduleTask with the same columns as
	/// DravaTixSettingScheduleTask. Both definitions are written out separately, so a column
	/// change made to one is not applied to the other.
	/// </summary>
	internal sealed class _4_01_DataSageFRSettingScheduleTaskCreate : AbstractDbVerXCallBack
	{
		/// <summary>
		/// Keep this column list identical to the DravaTix schedule table if both are meant
		/// to be read by the same mapping code. It has the same eleven task slots (0 to 10), the
		/// same AccountsId primary key and all other columns nullable.
		/// </summary>
		private const string cst_Create_SageFRSettingsScheduleTask = @"CREATE TABLE SageFRSettingScheduleTask(
	                                                                            [AccountsId] int NOT NULL PRIMARY KEY,
	                                                                            [Task0Priority] [int] NULL,
	                                                                            [Task0Name] [nvarchar](255) NULL,
	                                                                            [Task1Priority] [int] NULL,
	                                                                            [Task1Name] [nvarchar](255) NULL,
	                                                                            [Task2Priority] [int] NULL,
	                                                                            [Task2Name] [nvarchar](255) NULL,
	                                                                            [Task3Priority] [int] NULL,
	                                                                            [Task3Name] [nvarchar](255) NULL,
	                                                                            [Task4Priority] [int] NULL,
	                                                                            [Task4Name] [nvarchar](255) NULL,
	                                                                            [Task5Priority] [int] NULL,
	                                                                            [Task5Name] [nvarchar](255) NULL,
	                                                                            [Task6Priority] [int] NULL,
	                                                                            [Task6Name] [nvarchar](255) NULL,
	                                                                            [Task7Priority] [int] NULL,
	                                                                            [Task7Name] [nvarchar](255) NULL,
	                                                                            [Task8Priority] [int] NULL,
	                                                                            [Task8Name] [nvarchar](255) NULL,
	                                                                            [Task9Priority] [int] NULL,
	                                                                            [Task9Name] [nvarchar](255) NULL,
	                                                                            [Task10Priority] [int] NULL,
	                                                                            [Task10Name] [nvarchar](255) NULL,
	                                                                            [Priority] [int] NULL,
	                                                                            [ScheduleTaskType] [int] NULL,
	                                                                            [Interval] [int] NULL,
	                                                                            [Active] [bit] NULL,
	                                                                            [IsEnabledSunday] [bit] NULL,
	                                                                            [IsEnabledMonday] [bit] NULL,
	                                                                            [IsEnabledTuesday] [bit] NULL,
	                                                                            [IsEnabledWednesday] [bit] NULL,
	                                                                            [IsEnabledThursday] [bit] NULL,
	                                                                            [IsEnabledFriday] [bit] NULL,
	                                                                            [IsEnabledSaturday] [bit] NULL,
	                                                                            [FromTime] [datetime] NULL,
	                                                                            [ToTime] [datetime] NULL) ";
		/// <summary>
		/// Follows the same flow as the DravaTix Init: one CREATE TABLE is run as text, a non-zero
		/// driver return becomes OK and a zero return becomes ErrorUpdatingDatabase.
		/// </summary>
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			// A new command is built from this class's own constant and nothing is shared with the
			// DravaTix callback, so each table is created on its own and one can succeed while the
			// other fails.
			using (ITCSQLCommande lit_Data = new ITCSQLCommande(cst_Create_SageFRSettingsScheduleTask, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
			{
				// As above, negative and positive counts both pass, and only 0 leads to the error
				// below.
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data) != 0)
				{
					return ResultServiceHelper.NewResultOK();
				}
				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
			}
		}

		/// <summary>
		/// Does no database work and always reports success. Any work added here that reads or
		/// writes SageFRSettingScheduleTask depends on Init having already created the table.
		/// </summary>
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}
	}
	#endregion CreateTable SageFRSettingScheduleTask
}
