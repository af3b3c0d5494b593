/*
 * Adds two nullable ntext columns, TaxFormula and AmountTaxList, to the OrdersDetail table. Init
 * checks information_schema.columns for TaxFormula only, with a query that returns 1 or 0, and
 * records the answer in _Exists. Execute needs that flag, so Init must be called first on the same
 * instance. When TaxFormula is absent, Execute runs the commands from CommandList in list order
 * and stops at the first one that returns 0.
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
    internal sealed class _8_50_DataOrderDetailsUpdate : AbstractDbVerXCallBack
    {
        #region Constants

        /// <summary>
        /// Only TaxFormula is tested, so AmountTaxList is taken to exist whenever TaxFormula does.
        /// </summary>
        private const string cst_ColumnExists = @"select case when exists((select * from information_schema.columns where table_name = 'OrdersDetail' and column_name = 'TaxFormula')) then 1 else 0 end";
        private const string cst_AlterAddTaxFormula = @"ALTER TABLE OrdersDetail ADD TaxFormula [ntext] NULL";
        private const string cst_AlterAddAmountTaxList = @"ALTER TABLE OrdersDetail ADD AmountTaxList [ntext] NULL";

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
                    // On a 0 result the loop returns at once. If TaxFormula was added but
                    // AmountTaxList was not, TaxFormula stays in place. A later Init then sets
                    // _Exists, so Execute skips both columns.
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
        /// The order of entries fixes the ALTER order: TaxFormula first, then AmountTaxList.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>()
                                {
                                    new ITCSQLCommande(cst_AlterAddTaxFormula, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                                    new ITCSQLCommande(cst_AlterAddAmountTaxList, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                                               };
        }

        #endregion Privates
    }
}
