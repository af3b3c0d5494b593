/*
 * Adds the nullable nvarchar(40) UpdatedByAppID column to Users, but only when Init did not find
 * it. Init runs a count against information_schema.columns and keeps the outcome in _Exists, which
 * Execute then reads. Calling Execute without Init leaves the flag false, and the ALTER is
 * attempted. Execute maps the driver's non-query result to OK when it is nonzero and to
 * ErrorUpdatingDatabase when it is zero.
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
    internal sealed class _9_70_DataUserUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Table and column names are matched without a schema filter, so the count covers every
        /// schema.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Users' and Column_Name='UpdatedByAppID'";
        /// <summary>
        /// Stays false unless Init sees a count of exactly 1.
        /// </summary>
        private bool _Exists = false;

        /// <summary>
        /// The column is nullable, so it can be added to a Users table that already holds rows
        /// without supplying a default.
        /// </summary>
        private const string cst_AlterAddUpdatedByAppID = @"ALTER TABLE Users ADD UpdatedByAppID [nvarchar] (40) NULL"; 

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
                // A count of 0, a null scalar or a value that is not a boxed int all leave the
                // flag false.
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
            // Only the missing-column case touches the schema; otherwise the else branch returns
            // OK without a query.
            if (!_Exists)
            {
                using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_AlterAddUpdatedByAppID, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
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
        #endregion Events
    }
}
