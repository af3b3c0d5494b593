/*
 * Adds a nullable bit column named SendSMS to OrderProgressStatesHistory when Init did not find
 * it. Init counts the matching entries in information_schema.columns and stores the outcome in
 * _Exists. Execute reads that flag, so the two must be called in that order on one instance.
 * Execute maps the ALTER result to OK when it is nonzero and to ErrorUpdatingDatabase when it is
 * zero.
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
    internal sealed class _9_70_OrderProgressStatesHistoryUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// No schema filter is applied: a SendSMS column on any table named
        /// OrderProgressStatesHistory is counted.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'OrderProgressStatesHistory' and Column_Name='SendSMS'";
        private bool _Exists = false;

        /// <summary>
        /// The column is nullable, so existing history rows hold NULL in SendSMS after the change.
        /// </summary>
        private const string cst_addSendSMSColumn = @"ALTER TABLE [OrderProgressStatesHistory] ADD [SendSMS] [bit] NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                // A null or non-int scalar becomes null here and is treated as not found.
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
                using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_addSendSMSColumn, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
                {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommande) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }

                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            else
            {
                // The column is present, so OK is returned with no query.
                return ResultServiceHelper.NewResultOK();
            }
        }
    }
}
