/*
 * Creates the SageUKSettingScheduleTask table, which holds one schedule row per account, as an
 * AbstractDbVerXCallBack step. Init does no work and only reports success. Execute sends the
 * CREATE TABLE text through the driver taken from args and turns its return value into an OK
 * result or the ErrorUpdatingDatabase error. The column list is identical, name for name and type
 * for type, to the one used for CielSettingScheduleTask in this code. A change to one layout
 * therefore has to be matched in the other for them to stay alike.
 */
namespace Ox.DataPlug.Application.VersX
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Contracts;

    using Ox.Sys.OxServices.Helpers;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;

    internal sealed class _4_30_DataSageUKSettingScheduleTaskCreate : AbstractDbVerXCallBack
    {
        #region Champs et Const

        /// <summary>
        /// The statement defines 36 columns: 1 key, plus 11 task slots × 2, plus 4 schedule values,
        /// plus 7 day flags, plus 2 time bounds. AccountsId is the primary key, so a second row for
        /// the same account is rejected. Each task slot, numbered 0 to 10, has a Priority int and a
        /// Name of up to 255 characters. Next come the overall Priority, ScheduleTaskType and
        /// Interval integers and an Active flag, then enable flags for each weekday from Sunday to
        /// Saturday. Every column but AccountsId is nullable, so a row can hold just the account
        /// id. FromTime and ToTime are datetime and so store a date part along with the time.
        /// </summary>
        private const string cst_Create_SageFRSettingsScheduleTask =
                                                                    @"CREATE TABLE SageUKSettingScheduleTask(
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

        #endregion

        #region Constructeurs

        public _4_30_DataSageUKSettingScheduleTaskCreate()
            : base()
        { }

        #endregion

        #region Méthodes

        /// <summary>
        /// Performs no preparation, so the whole effect of this step happens in Execute.
        /// </summary>
        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
        {
            // No existence check comes before the CREATE TABLE, so this step relies on
            // SageUKSettingScheduleTask being absent from the schema. A non-zero return from
            // ExecuteNonQuery produces OK, while zero falls through to the ErrorUpdatingDatabase
            // result. The command is disposed on both paths when the using block is left.
            using (var cmd = new ITCSQLCommande(cst_Create_SageFRSettingsScheduleTask, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
          
            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
        }

        #endregion    
    }
}
