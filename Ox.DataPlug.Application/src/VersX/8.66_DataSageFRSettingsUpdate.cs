/*
 * Adds the nullable bit column NoGapsOnComputingDocuments to SageFRSettings once. Init looks up
 * the column in information_schema.columns and sets _Exists when exactly one match comes back.
 * Execute reads that flag and skips the change if it is set. Otherwise it sends the ALTER TABLE
 * and reports an error when the driver returns zero.
 */
using System.Linq;
using System.Data;
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _8_66_DataSageFRSettingsUpdate : AbstractDbVerXCallBack
    {
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRSettings' and Column_Name='NoGapsOnComputingDocuments'";
        /// <summary>
        /// Shared between Init and Execute; Execute must run after Init for the flag to reflect the
        /// database.
        /// </summary>
        private bool _Exists;

        private const string cst_AlterAddNoGapsOnComputingDocuments = @"ALTER TABLE SageFRSettings ADD NoGapsOnComputingDocuments [bit] NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.SQL))
            {
                // A missing column gives 0 and an existing one gives 1; a null or non-int result
                // also leaves the flag false.
                int? iResult = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmdSQLExist) as int?;
                if (iResult.HasValue && iResult.Value == 1)
                    _Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_AlterAddNoGapsOnComputingDocuments, CommandType.Text, ITCTypeRequete.SQL))
                {
                    // A non-zero return means the column was added.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdSQLExist) != 0)
                        return ResultServiceHelper.NewResultOK();
                }
                return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
            }
            // The column is already present, so there is nothing to do.
            return ResultServiceHelper.NewResultOK();
        }

    }
}
