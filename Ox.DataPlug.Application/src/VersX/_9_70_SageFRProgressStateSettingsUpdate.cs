/*
 * Init looks up the column in information_schema.columns and sets _Exists when exactly one match
 * comes back. Execute reads that flag, so Init must have run on the same instance first. A false
 * flag makes Execute send a single ALTER TABLE through args.ManagerDriver. A nonzero driver result
 * is reported as OK, and zero as ErrorUpdatingDatabase.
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
    /// SageFRProgressStateSettings when it is missing. This is the same column added to
    /// EBPFRProgressStateSettings by its own step.
    /// </summary>
    internal sealed class _9_70_SageFRProgressStateSettingsUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Counts ValnetiaProgressStateSendSMS columns on tables named SageFRProgressStateSettings,
        /// without restricting the schema.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRProgressStateSettings' and Column_Name='ValnetiaProgressStateSendSMS'";
        /// <summary>
        /// Defaults to false, so the ALTER runs unless Init saw a count of exactly 1.
        /// </summary>
        private bool _Exists = false;

        /// <summary>
        /// The column is a nullable bit, so rows already in the table need no value when it is
        /// added.
        /// </summary>
        private const string cst_addValnetiaProgressStateSendSMSColumn = @"ALTER TABLE [SageFRProgressStateSettings] ADD [ValnetiaProgressStateSendSMS] [bit] NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                // A null or non-int scalar gives null here and is handled as a missing column.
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

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_addValnetiaProgressStateSendSMSColumn, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
                {
                    // A nonzero driver result counts as success; zero falls through to the error
                    // return.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommande) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }

                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            else
            {
                // The column exists, so nothing is changed.
                return ResultServiceHelper.NewResultOK();
            }
        }
    }
}
