/*
 * Adds a nullable int column PaymentTypeID to the Orders table when it is not already present.
 * Init asks information_schema.columns whether the column exists, using a query that yields
 * exactly 1 or 0, and keeps the answer in _Exists. Execute depends on that flag, so Init must be
 * called on the same instance first. Execute then runs each command from CommandList in order and
 * stops with an error at the first one that returns 0.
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
    /// Update Database 8.40
    /// </summary>
    internal sealed class _8_40_DataOrderUpdate : AbstractDbVerXCallBack
    {
        #region Constants

        private const string cst_ColumnExists = @"select case when exists((select * from information_schema.columns where table_name = 'Orders' and column_name = 'PaymentTypeID')) then 1 else 0 end";
        private const string cst_AlterAddPaymentTypeID = @"ALTER TABLE Orders ADD PaymentTypeID int NULL";

        #endregion Constants

        #region private var

        private bool _Exists;

        #endregion private var

        #region Implementations

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var _sqlc = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // A result that is null or not a boxed int is treated like 0, so the column is
                // then assumed to be missing.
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

        /// <summary>
        /// Builds fresh command objects on each call. The list order is the order in which Execute
        /// runs them.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>()
                                {
                                    new ITCSQLCommande(cst_AlterAddPaymentTypeID, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                                               };
        }

        #endregion Privates
    }
}
