/*
 * Creates the OpenScriptSettingScheduleTask table when it does not exist yet, split across the two
 * calls of a database update callback. Init runs an existence query against information_schema and
 * stores the outcome in _Exists. Execute uses that flag either to run the CREATE TABLE statement
 * or to return success without touching the database. Init must have run on the same instance
 * before Execute, since the flag starts false and Execute would otherwise try to create a table
 * that may already be there.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _5_20_DataOpenScriptSettingScheduleTaskCreate : AbstractDbVerXCallBack
    {
        #region Constantes privees

        /// <summary>
        /// AccountsId is the primary key, so the table holds at most one row per account. Eleven
        /// Task{n}Priority/Task{n}Name pairs, with n from 0 to 10, are fixed columns. The seven
        /// IsEnabled flags cover Sunday through Saturday, and FromTime/ToTime are full datetime
        /// values. Every column apart from AccountsId accepts NULL, so a row can be inserted with
        /// only the account id.
        /// </summary>
        private const string cst_Create_OpenScriptSettingsScheduleTask = @"CREATE TABLE OpenScriptSettingScheduleTask(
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
        /// Yields 1 if a table with this exact name exists in any schema, else 0. The name here
        /// must match the one in the CREATE statement, or the check never finds the table it
        /// created.
        /// </summary>
        private const string cst_TableExists = @"select case when exists((select * from information_schema.tables where table_name = 'OpenScriptSettingScheduleTask')) then 1 else 0 end";

        #endregion

        #region Variables privees

        /// <summary>
        /// Has no access modifier, so it is private by default. Only Init writes it and only
        /// Execute reads it.
        /// </summary>
        bool _Exists = false;

        #endregion

        #region Methodes publiques

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var CmdText = new ITCSQLCommande(cst_TableExists,
                                              CommandType.Text,
                                              ITCTypeRequete.Create))
            {
                // Anything other than a boxed int, including null or DBNull, becomes null through
                // as int?, leaving _Exists false.
                int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, CmdText) as int?;
                if (result.HasValue)
                {
                    if(result == 1)
                    {
                        _Exists = true;
                    }
                }
            }
            // Returned even when the existence query gave no usable answer; Init never reports an
            // error.
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // si la table n'existe pas on la cree
            if(!_Exists)
            {
                using (var CmdText = new ITCSQLCommande(cst_Create_OpenScriptSettingsScheduleTask,
                                              CommandType.Text,
                                              ITCTypeRequete.Create))
                {
                    int result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, CmdText);

                    // Success is judged by the driver's return value: nonzero means OK, and zero
                    // produces the ErrorUpdatingDatabase result. The using block disposes the
                    // command before either result leaves the method.
                    if (result != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    else
                    {
                        return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                    }
                } 
            }
            else
            {
                // The table is already there, so no statement runs and the callback can be
                // repeated without effect.
                return ResultServiceHelper.NewResultOK();
            }


        }

        #endregion
    }
}
