/*
 * Adds three nullable columns to OrdersTaxDetail: the int TaxRateID, the nvarchar(30) TaxRateName
 * and the tinyint TaxType. Init queries information_schema.columns for TaxRateID with a statement
 * that returns 1 or 0, and sets _Exists when it sees 1. Execute relies on that flag, so Init has
 * to run first on the same instance. When TaxRateID is absent, Execute runs the three commands
 * from CommandList in order and returns the update error at the first result of 0.
 */
using System.Collections.Generic;
using System.Data;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Update Database 8.50
    /// </summary>
    internal sealed class _8_50_DataOrdersTaxDetailUpdate : AbstractDbVerXCallBack
    {
        #region Constants

        /// <summary>
        /// The case expression always yields 1 or 0. Unlike a row count, it cannot exceed 1 when
        /// the table name appears in several schemas.
        /// </summary>
        private const string cst_ColumnExists = @"select case when exists((select * from information_schema.columns where table_name = 'OrdersTaxDetail' and column_name = 'TaxRateID')) then 1 else 0 end";
        private const string cst_AlterAddTaxRateID = @"ALTER TABLE OrdersTaxDetail ADD TaxRateID   [int] NULL";
        /// <summary>
        /// TaxRateName holds at most 30 characters.
        /// </summary>
        private const string cst_AlterAddTaxRateName = @"ALTER TABLE OrdersTaxDetail ADD TaxRateName [nvarchar] (30)  NULL";
        private const string cst_AlterAddTaxType = @"ALTER TABLE OrdersTaxDetail ADD TaxType     [tinyint] NULL";

        #endregion Constants

        #region private var

        private bool _Exists;

        #endregion private var

        #region Implementations

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var _sqlc = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                int? _result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, _sqlc) as int?;
                if (_result != null && _result == 1)
                {
                    _Exists = true;
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                foreach (ITCSQLCommande _sqlC in CommandList())
                {
                    int _result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _sqlC);
                    // Returning at the first 0 leaves any earlier column from this list in place.
                    // Because only TaxRateID is checked, a later Init that finds it causes Execute
                    // to skip the remaining two.
                    if (_result == 0)
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        #endregion Implementations

        #region Privates

        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>()
                                {
                                    new ITCSQLCommande(cst_AlterAddTaxRateID, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                                    new ITCSQLCommande(cst_AlterAddTaxRateName, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                                    new ITCSQLCommande(cst_AlterAddTaxType, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                                               };
        }

        #endregion Privates
    }
}
