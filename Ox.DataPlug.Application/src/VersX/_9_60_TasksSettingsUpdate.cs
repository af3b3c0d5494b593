/*
 * Rebuilds TasksSettings so its primary key becomes (AccountsID, TaskID, InstanceID). Execute
 * creates TasksSettingsNew with the new key and reads the whole old table into a DataTable. It
 * then inserts each row into the new table with InstanceID fixed at 0, drops TasksSettings and
 * renames TasksSettingsNew into its place. Progress is shown through Program.SetProcessName while
 * rows are copied. Init does no work, so all state lives inside Execute. An exception thrown after
 * the new table exists rolls back the manager driver's transaction and returns an error that
 * carries the exception message.
 */
using System;
using System.Data;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
  internal sealed class _9_60_TasksSettingsUpdate : AbstractDbVerXCallBack
  {

    #region SQL CST
    //*******************************************************************************************
    // Requete initiale 
    //*******************************************************************************************
    private const string cst_CreateTasksSettingsNew = @"CREATE TABLE TasksSettingsNew(
															[AccountsID] [int] NOT NULL,
															[TaskID] [int] NOT NULL,
															[InstanceID] [int] NOT NULL,
															[TaskName] [nvarchar](100) NOT NULL,
															[Priority] [int] NULL,
															[ScheduleTaskType] [int] NULL,
															[SchedulerNumber] [int] NULL,
															[Interval] [int] NULL,
															[Active] [bit] NOT NULL,
															[IsEnabledSunday] [bit] NOT NULL,
															[IsEnabledMonday] [bit] NOT NULL,
															[IsEnabledTuesday] [bit] NOT NULL,
															[IsEnabledWednesday] [bit] NOT NULL,
															[IsEnabledThursday] [bit] NOT NULL,
															[IsEnabledFriday] [bit] NOT NULL,
															[IsEnabledSaturday] [bit] NOT NULL,
															[FromTime] [datetime] NULL,
															[ToTime] [datetime] NULL,
															[AdvancedMode] [bit] NULL,
															[AppId] [nchar](32) NULL,															
														 PRIMARY KEY 
														( AccountsID, TaskID, InstanceID ))";
    //*******************************************************************************************
    // Requete initiale 
    //*******************************************************************************************
    private const string SQL_Drop_TasksSettings = "DROP TABLE TasksSettings";
    //*******************************************************************************************
    // Requete initiale 
    //*******************************************************************************************
    private const string SQL_Rename_TasksSettingsNew = "sp_rename 'TasksSettingsNew', 'TasksSettings'";
    //*******************************************************************************************
    // Requete initiale 
    //*******************************************************************************************
    private const string SQL_Select_TasksSettings = "SELECT * FROM TasksSettings";
    //*******************************************************************************************
    // Requete initiale 
    //*******************************************************************************************
    private const string SQL_Update_TasksSettingsNew = @"INSERT INTO TasksSettingsNew
                                                               ([AccountsID]
                                                               ,[TaskID]
                                                               ,[TaskName]
                                                               ,[InstanceID]
                                                               ,[Priority]
                                                               ,[ScheduleTaskType]
                                                               ,[SchedulerNumber]
                                                               ,[Interval]
                                                               ,[Active]
                                                               ,[IsEnabledSunday]
                                                               ,[IsEnabledMonday]
                                                               ,[IsEnabledTuesday]
                                                               ,[IsEnabledWednesday]
                                                               ,[IsEnabledThursday]
                                                               ,[IsEnabledFriday]
                                                               ,[IsEnabledSaturday]
                                                               ,[FromTime]
                                                               ,[ToTime]
                                                               ,[AdvancedMode]
                                                               ,[AppId])
                                                             VALUES
                                                                   (#AccountsID#
                                                                   ,#TaskID#
                                                                   ,#TaskName#
                                                                   ,0
                                                                   ,#Priority#
                                                                   ,#ScheduleTaskType#
                                                                   ,#SchedulerNumber#
                                                                   ,#Interval#
                                                                   ,#Active#
                                                                   ,#IsEnabledSunday#
                                                                   ,#IsEnabledMonday#
                                                                   ,#IsEnabledTuesday#
                                                                   ,#IsEnabledWednesday#
                                                                   ,#IsEnabledThursday#
                                                                   ,#IsEnabledFriday#
                                                                   ,#IsEnabledSaturday#
                                                                   ,#FromTime#
                                                                   ,#ToTime#
                                                                   ,#AdvancedMode#
                                                                   ,#AppId#)";


    #endregion

    #region AbstractDbVerXCallBack Members

    /// <summary>
    /// Nothing is checked beforehand, so the rebuild runs each time Execute is called.
    /// </summary>
    public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
    {
      return ResultServiceHelper.NewResultOK();
    }

    public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
    {
      // Created outside the try, so a failure here returns the error without the rollback in the
      // catch below.
      using (ITCSQLCommande SQLCommand = new ITCSQLCommande(cst_CreateTasksSettingsNew, CommandType.Text, ITCTypeRequete.tr_Update))
      {
        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, SQLCommand) == 0)
          return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
      }

      try
      {
        // Declared outside the inner try so the finally can release it even when the read or an
        // insert throws.
        DataTable dtTasksSettings = null;
        try
        {
          using (ITCSQLCommandBuilder builder = new ITCSQLCommandBuilder(
              args.ManagerDriver, ITCTypeRequete.tr_Select, SQL_Select_TasksSettings, false))
          {
            dtTasksSettings = builder.ExecuteReaderDataTable();
          }

          // An empty table skips the copy, but the drop and rename below still run, leaving an
          // empty rebuilt table under the old name.
          if (dtTasksSettings.Rows.Count > 0)
          {
            int rowIndex = 0;
            foreach (DataRow row in dtTasksSettings.Rows)
            {
              // Pre-incrementing makes the counter 1-based: with 3 rows the values passed are (1,
              // 3), (2, 3) and (3, 3).
              Program.SetProcessName(
                  STRUtils.Format(SR.UpdatingTaskSettings, ++rowIndex, dtTasksSettings.Rows.Count)
              );

              // A fresh builder is made for each row and disposed after its insert, so no values
              // carry over from the previous row.
              using (ITCSQLCommandBuilder insertRowCommand = new ITCSQLCommandBuilder(
                      args.ManagerDriver, ITCTypeRequete.tr_Insert, SQL_Update_TasksSettingsNew, false))
              {
                // Called on each new builder before any placeholder is given a value.
                insertRowCommand.AppliedSqlFormat();
                // The casts follow the new table's nullability: non-nullable types for the NOT
                // NULL columns, and int?, bool? or DateTime? for the NULL ones.
                insertRowCommand.SetValue("AccountsID", DBUtils.Cast<int>(row["AccountsID"]));
                insertRowCommand.SetValue("TaskID", DBUtils.Cast<int>(row["TaskID"]));
                insertRowCommand.SetValue("TaskName", DBUtils.Cast<string>(row["TaskName"]));
                insertRowCommand.SetValue("Priority", DBUtils.Cast<int?>(row["Priority"]));
                insertRowCommand.SetValue("ScheduleTaskType",
                    DBUtils.Cast<int?>(row["ScheduleTaskType"]));
                insertRowCommand.SetValue("SchedulerNumber",
                    DBUtils.Cast<int?>(row["SchedulerNumber"]));
                insertRowCommand.SetValue("Interval", DBUtils.Cast<int?>(row["Interval"]));
                insertRowCommand.SetValue("Active", DBUtils.Cast<bool>(row["Active"]));

                insertRowCommand.SetValue("IsEnabledSunday",
                    DBUtils.Cast<bool>(row["IsEnabledSunday"]));
                insertRowCommand.SetValue("IsEnabledMonday",
                    DBUtils.Cast<bool>(row["IsEnabledMonday"]));
                insertRowCommand.SetValue("IsEnabledTuesday",
                    DBUtils.Cast<bool>(row["IsEnabledTuesday"]));
                insertRowCommand.SetValue("IsEnabledWednesday",
                    DBUtils.Cast<bool>(row["IsEnabledWednesday"]));
                insertRowCommand.SetValue("IsEnabledThursday",
                    DBUtils.Cast<bool>(row["IsEnabledThursday"]));
                insertRowCommand.SetValue("IsEnabledFriday",
                    DBUtils.Cast<bool>(row["IsEnabledFriday"]));
                insertRowCommand.SetValue("IsEnabledSaturday",
                    DBUtils.Cast<bool>(row["IsEnabledSaturday"]));

                insertRowCommand.SetValue("FromTime", DBUtils.Cast<DateTime?>(row["FromTime"]));
                insertRowCommand.SetValue("ToTime", DBUtils.Cast<DateTime?>(row["ToTime"]));
                insertRowCommand.SetValue("AdvancedMode", DBUtils.Cast<bool?>(row["AdvancedMode"]));
                insertRowCommand.SetValue("AppId", DBUtils.Cast<string>(row["AppId"]));

                // Each row is inserted on its own; an exception here leaves the loop and reaches
                // the rollback in the outer catch.
                insertRowCommand.ExecuteNonQuery();
              }

            }
          }
        }
        finally { ClassUtils.FreeAndNull(ref dtTasksSettings); }

        using (ITCSQLCommande SQLCommand = new ITCSQLCommande(SQL_Drop_TasksSettings, CommandType.Text, ITCTypeRequete.tr_Update))
        {
          // The result is not checked; the rename below is the step whose result decides success.
          ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, SQLCommand);
        }

        using (ITCSQLCommande SQLCommand = new ITCSQLCommande(SQL_Rename_TasksSettingsNew, CommandType.Text, ITCTypeRequete.tr_Update))
        {
          // A zero from the rename returns the error without rolling back, unlike an exception.
          if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, SQLCommand) == 0)
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        return ResultServiceHelper.NewResultOK();
      }
      catch (Exception ex)
      {
        // Undoes work on the manager driver's transaction after the table was created, then
        // reports the class name together with the exception message.
        args.ManagerDriver.Transaction_RollBack();
        return ResultServiceHelper.GetDataResultError<object>("_9_60_TasksSettingsUpdate : " + ex.Message, ex);
      }
    }
    #endregion
  }
}
