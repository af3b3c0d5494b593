/*
 * Adds the nullable datetime column LastImportStock to EBPLastOperation as one step of a schema
 * update. Init counts the matching rows in information_schema.columns and stores the answer in
 * _Exists. Execute reads that flag, so Init must run first on the same instance. Execute then
 * either skips the step or runs the ALTER and turns its row count into an OK or error result.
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
    /// Add column in EBPLastOperation
    /// </summary>
    internal sealed class _6_90_LastOperationAlter : AbstractDbVerXCallBack
    {

        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'EBPLastOperation' and Column_Name='LastImportStock'";
        /// <summary>
        /// Only Init sets this flag, and only when it reads a count of exactly 1.
        /// </summary>
        private bool _Exists = false;





        private const string cst_CreateTasksSettings = "ALTER TABLE EBPLastOperation ADD LastImportStock datetime NULL";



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
                // A null or non-Int32 scalar makes the as-cast yield null, which never equals 1,
                // so the column is treated as missing.
                if ((ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as Int32?) == 1)
                {
                    _Exists = true;
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists == false)
            {
                using (ITCSQLCommande command = new ITCSQLCommande(cst_CreateTasksSettings, System.Data.CommandType.Text, ITCTypeRequete.SQL))
                {
                    // Any nonzero count, including a negative one, counts as success; only zero
                    // reaches the error.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    return ResultServiceHelper.NewError(new String[] { SR.ErrorUpdatingDatabase });
                }
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }
    }
}
