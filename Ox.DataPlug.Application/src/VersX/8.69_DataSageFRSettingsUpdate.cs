/*
 * Adds SagePDFDocumentNameCustomized to SageFRSettings as a non-nullable bit with a default of 1,
 * when the column does not exist yet. Init stores the result of an information_schema.columns
 * count in _Exists. Execute runs afterwards: it alters the table only if the flag is false, and it
 * maps a zero return from the driver to an error.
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
    internal sealed class _8_69_DataSageFRSettingsUpdate : AbstractDbVerXCallBack
    {
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRSettings' and Column_Name='SagePDFDocumentNameCustomized'";
        private bool _Exists;

        /// <summary>
        /// Because the column is NOT NULL with DEFAULT(1), SQL Server fills every existing row with
        /// 1 when the column is added, so no separate data update is needed.
        /// </summary>
        private const string cst_AlterAddSagePDFDocumentNameAuto =
            "ALTER TABLE SageFRSettings ADD SagePDFDocumentNameCustomized [bit] NOT NULL DEFAULT(1)";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Test sur existance
            using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.SQL))
            {
                // Only a count of exactly 1 sets _Exists; 0, null or a non-int scalar leaves it
                // false.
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
                using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_AlterAddSagePDFDocumentNameAuto, CommandType.Text, ITCTypeRequete.SQL))
                {
                    // A zero from the driver leads to the error result below.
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
