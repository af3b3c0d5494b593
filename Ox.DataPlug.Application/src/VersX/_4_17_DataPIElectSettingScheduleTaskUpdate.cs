/*
 * Schema upgrade step that adds nine columns to the DravaTixSettingScheduleTask table: ActiveI1 to
 * ActiveI3 as bit, and FromTimeI1 to FromTimeI3 and ToTimeI1 to ToTimeI3 as datetime. The
 * constructor registers the ALTER TABLE commands with AddInitCMD, and Init hands them to the base
 * class's ExecuteInit, so registration happens at construction, before Init runs.
 */
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace Ox.DataPlug.Application.VersX
{
    sealed class _4_17_DataPIElectSettingScheduleTaskUpdate : AbstractDbVerXCallBack
    {
        #region SQL CMD line

        /// <summary>
        /// Each constant adds one column with no NOT NULL constraint or default, so existing rows
        /// hold NULL in the new column.
        /// </summary>
        private const string cst_AlterAddActiveI1 =
                    @"ALTER TABLE DravaTixSettingScheduleTask ADD ActiveI1 [bit]";


        private const string cst_AlterAddActiveI2 =
                    @"ALTER TABLE DravaTixSettingScheduleTask ADD ActiveI2 [bit]";


        private const string cst_AlterAddActiveI3 =
                    @"ALTER TABLE DravaTixSettingScheduleTask ADD ActiveI3 [bit]";


                    
        private const string cst_AlterAddFromTimeI1 =
                    @"ALTER TABLE DravaTixSettingScheduleTask ADD FromTimeI1 [datetime]";


        private const string cst_AlterAddFromTimeI2 =
                    @"ALTER TABLE DravaTixSettingScheduleTask ADD FromTimeI2 [datetime]";


        private const string cst_AlterAddFromTimeI3 =
                    @"ALTER TABLE DravaTixSettingScheduleTask ADD FromTimeI3 [datetime]";


                    
        private const string cst_AlterAddToTimeI1 =
                    @"ALTER TABLE DravaTixSettingScheduleTask ADD ToTimeI1 [datetime]";


        private const string cst_AlterAddToTimeI2 =
                    @"ALTER TABLE DravaTixSettingScheduleTask ADD ToTimeI2 [datetime]";


        private const string cst_AlterAddToTimeI3 =
                    @"ALTER TABLE DravaTixSettingScheduleTask ADD ToTimeI3 [datetime]";

        #endregion SQL CMD line

        public _4_17_DataPIElectSettingScheduleTaskUpdate()
        {
            // Commands are registered in three groups, one per column kind, and each group covers
            // suffixes 1 to 3.
            AddInitCMD(cst_AlterAddActiveI1, cst_AlterAddActiveI2, cst_AlterAddActiveI3);
            AddInitCMD(cst_AlterAddFromTimeI1, cst_AlterAddFromTimeI2, cst_AlterAddFromTimeI3);
            AddInitCMD(cst_AlterAddToTimeI1, cst_AlterAddToTimeI2, cst_AlterAddToTimeI3);
        }
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ExecuteInit(sender, args);
        }
    }
}
