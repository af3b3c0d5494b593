/*
 * Adds the nullable columns Task13Name and Task13Priority to SageFRSettingScheduleTask as one step
 * of a schema update. Init counts Task13Name in information_schema.columns and sets _Exists.
 * Execute relies on that flag from a prior Init on the same instance and skips the step when it is
 * set. Otherwise it runs the two ALTERs in order and returns OK only when both report a nonzero
 * count.
 */
using System;
using System.Linq;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Update from 7.00 For Setting Table, add columns
    /// </summary>
    internal sealed class _7_00_DataSageFRSettingScheduleTaskUpdate : AbstractDbVerXCallBack
    {

        /// <summary>
        /// Only Task13Name is probed; when it is found, Task13Priority is assumed present too and
        /// neither ALTER runs.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRSettingScheduleTask' and Column_Name='Task13Name' ";
        private bool _Exists = false;


        private const string cst_AlterAddTask13Name = "ALTER TABLE SageFRSettingScheduleTask ADD [Task13Name] [nvarchar](255) NULL";
        private const string cst_AlterAddTask13Priority = "ALTER TABLE SageFRSettingScheduleTask ADD [Task13Priority] [int] NULL";
        public _7_00_DataSageFRSettingScheduleTaskUpdate() : base()
            {
            }

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.SQL))
            {
                // A count of exactly 1 sets the flag; 0, any other count or a non-Int32 scalar
                // leaves it false.
                if ((ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as Int32?) == 1)
                {
                    _Exists = true;
                }
            }
            return ResultServiceHelper.NewResultOK();
        }


        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists == false)
            {
                using (ITCSQLCommande command = new ITCSQLCommande(cst_AlterAddTask13Name, System.Data.CommandType.Text, ITCTypeRequete.SQL))
                {
                    // The second ALTER is nested inside this check, so it runs only after the
                    // first reports a nonzero count.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                    {

                        using (ITCSQLCommande command1 = new ITCSQLCommande(cst_AlterAddTask13Priority, System.Data.CommandType.Text, ITCTypeRequete.SQL))
                        {
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command1) != 0)
                            {
                                return ResultServiceHelper.NewResultOK();
                            }
                        }
                    }
                }
                // Reached when either ALTER returns a zero count; when it is the second one,
                // Task13Name has already been added by then.
                return ResultServiceHelper.NewError(new String[] { SR.ErrorUpdatingDatabase });
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }
    }
}
