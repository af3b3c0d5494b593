/*
 * Adds a nullable nvarchar(35) column MapSourceOrderID to the SageFRExportDocumentsSettings table
 * when an update runs. Init counts matching rows in information_schema.columns and keeps the
 * outcome in _Exists. Execute depends on Init having run first: it issues the ALTER TABLE only
 * when the flag is false and otherwise returns success at once.
 */
using System.Data;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using Ox.Sys.OxServices.Data.VerX;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _8_51_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// The count is 0 before the column is added and 1 afterwards, so running the step again
        /// does not issue a second ALTER.
        /// </summary>
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRExportDocumentsSettings' and Column_Name='MapSourceOrderID'";

        private const string cst_AlterAddMapMapSourceOrderID = @"ALTER TABLE [SageFRExportDocumentsSettings] ADD MapSourceOrderID nvarchar(35) NULL";

        /// <summary>
        /// Defaults to false; only Init sets it.
        /// </summary>
        private bool _Exists;

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Test sur existance
            using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.SQL))
            {
                // A result that is not a boxed int becomes null here and keeps _Exists false.
                int? iResult = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmdSQLExist) as int?;
                if (iResult.HasValue && iResult.Value == 1)
                    this._Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Si n'existe pas
            if (!this._Exists)
            {
                using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_AlterAddMapMapSourceOrderID, CommandType.Text, ITCTypeRequete.SQL))
                {
                    // A non-zero return from the driver means success. On zero, control leaves the
                    // using block, which disposes the command, and returns the error.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdSQLExist) != 0)
                        return ResultServiceHelper.NewResultOK();
                }
                return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
            }

            // Sinon action automatiquement validée
            return ResultServiceHelper.NewResultOK();
        }
    }
}
