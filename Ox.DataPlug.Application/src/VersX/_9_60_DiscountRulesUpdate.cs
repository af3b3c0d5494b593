/*
 * Adds a nullable nText column named Error to DiscountRules when it is absent. Init counts the
 * matching rows in information_schema.columns and records the outcome in _Exists. Execute reads
 * that flag, so Init must run first on the same instance, and it issues the ALTER only when the
 * flag is false. Both methods report outcomes through IResult values.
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
    internal sealed class _9_60_DiscountRulesUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Counts columns named Error on tables named DiscountRules; no schema filter is applied.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'DiscountRules' and Column_Name='Error'";
        /// <summary>
        /// Written only by Init, which sets it to true when the count is exactly 1.
        /// </summary>
        private bool _Exists = false;

        /// <summary>
        /// The column is nullable, so existing DiscountRules rows need no value when it is added.
        /// </summary>
        private const string cst_addStopProcessingDiscountColumn = @"ALTER TABLE [DiscountRules] ADD [Error] [nText] NULL";

        #region Events VerX centralisé
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="sender">Ox.DataPlug.Applications.Update</param>
        /// <param name="args">Args</param>
        /// <returns>IResult</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                // as int? turns a null or non-int scalar into null. That keeps _Exists false, so
                // Execute runs the ALTER.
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
        /// Execute
        /// </summary>
        /// <param name="sender">Ox.DataPlug.Applications.Update</param>
        /// <param name="args">Args</param>
        /// <returns>IResult</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_addStopProcessingDiscountColumn, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
                {
                    // Any nonzero driver result counts as success; zero becomes an
                    // ErrorUpdatingDatabase error.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommande) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }

                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            else
            {
                // The column is already present, so nothing is changed and OK is returned without
                // a query.
                return ResultServiceHelper.NewResultOK();
            }
        }
        #endregion
    }
}
