/*
 * Adds a nullable bit column IgnoreDeliveryDate to SageFRExportDocumentsSettings during an update.
 * Init counts the matching column in information_schema.columns and stores in _Exists whether
 * exactly one was found. Execute reads the flag, so it has to run after Init; it either sends the
 * ALTER TABLE or returns success directly.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _8_70_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// The result is 0 when the column is absent and 1 when it is present under that table
        /// name.
        /// </summary>
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRExportDocumentsSettings' and Column_Name='IgnoreDeliveryDate'";
        private const string cst_AlterAddIgnoreDeliveryDate = @"ALTER TABLE [SageFRExportDocumentsSettings] ADD IgnoreDeliveryDate bit NULL";

        /// <summary>
        /// Written only by Init; false by default.
        /// </summary>
        private bool _Exists;

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Test sur existance
            using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.SQL))
            {
                // The as int? cast turns anything other than a boxed int into null, which keeps
                // _Exists false.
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
                using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_AlterAddIgnoreDeliveryDate, CommandType.Text, ITCTypeRequete.SQL))
                {
                    // A zero return skips this success and, after the command is disposed, yields
                    // the error result.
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
