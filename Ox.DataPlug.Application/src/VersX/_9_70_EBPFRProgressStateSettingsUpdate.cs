/*
 * Init checks information_schema.columns for the column and keeps the result in _Exists. Execute
 * relies on that flag, so Init has to run first on the same instance. When the flag is false,
 * Execute runs a single ALTER TABLE through args.ManagerDriver and converts the driver's result
 * into OK or ErrorUpdatingDatabase.
 */
using System.Data;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

using Ox.DataPlug.Application.Resources;

using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Upgrade step that adds the nullable ValnetiaProgressStateSendSMS bit column to
    /// EBPFRProgressStateSettings when it is missing, so running it again changes nothing.
    /// </summary>
    internal sealed class _9_70_EBPFRProgressStateSettingsUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Counts columns with this name on tables named EBPFRProgressStateSettings, across all
        /// schemas.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'EBPFRProgressStateSettings' and Column_Name='ValnetiaProgressStateSendSMS'";
        /// <summary>
        /// Written only by Init, which sets it to true when the count is exactly 1.
        /// </summary>
        private bool _Exists = false;

        private const string cst_addValnetiaProgressStateSendSMSColumn = @"ALTER TABLE [EBPFRProgressStateSettings] ADD [ValnetiaProgressStateSendSMS] [bit] NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                // as int? yields null for a null or non-int scalar, and only a value of 1 then
                // sets _Exists.
                int? iCount = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommande) as int?;
                if (iCount != null)
                {
                    if (iCount == 1)
                    {
                        _Exists = true;
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// When Init found the column, this returns OK without touching the database.
        /// </summary>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_addValnetiaProgressStateSendSMSColumn, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
                {
                    // A nonzero driver result is success, and zero is reported as
                    // ErrorUpdatingDatabase.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommande) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }

                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }
    }
}
