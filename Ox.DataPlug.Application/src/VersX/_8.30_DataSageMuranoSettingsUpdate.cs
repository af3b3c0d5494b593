/*
 * Adds three nullable columns, ItemsPT, TaxPTCountryISOCode and LastProductSyncPT, to the
 * SageMuranoSettings table unless ItemsPT is already there. Init runs a count query against
 * information_schema.columns and stores whether ItemsPT exists in _Exists. Execute reads that
 * flag, so Init has to run first on the same instance. When the column is missing, Execute issues
 * the three ALTER TABLE statements one after another and reports success only if each of them
 * returns a nonzero count.
 */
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
    /// Update Database 8.30
    /// </summary>
    internal sealed class _8_30_DataSageMuranoSettingsUpdate : AbstractDbVerXCallBack
    {
        #region private var.

        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageMuranoSettings' and Column_Name='ItemsPT'";
        /// <summary>
        /// Only Init sets this, and only when the count equals 1. It starts false, so an Execute
        /// without a prior Init runs the ALTERs.
        /// </summary>
        private bool _Exists;

        private const string cst_AlterAddItemsPT =
            @"ALTER TABLE SageMuranoSettings ADD ItemsPT [bit] NULL";

        private const string cst_AlterAddTaxPTCountryISOCode =
            @"ALTER TABLE SageMuranoSettings ADD TaxPTCountryISOCode [nvarchar](2) NULL";

        private const string cst_AlterAddLastProductSyncPT =
            @"ALTER TABLE SageMuranoSettings ADD LastProductSyncPT  DateTime NULL";

        #endregion private var.

        #region Implementations

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var _sqlc = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // The as int? cast yields null when the scalar is not a boxed int. That leaves
                // _Exists false, just as a count of 0 does.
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
            // Only ItemsPT is checked, so the other two columns are taken to exist whenever it
            // does.
            if (!_Exists)
            {
                using (var _sqlc = new ITCSQLCommande(cst_AlterAddItemsPT, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                {
                    int _result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _sqlc);
                    // Each ALTER runs only after the previous one returned nonzero. Any zero
                    // result falls through to the error at the end, and the ALTERs before it have
                    // already been applied.
                    if (_result != 0)
                    {
                        using (var _sqlc1 = new ITCSQLCommande(cst_AlterAddTaxPTCountryISOCode, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                        {
                            _result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _sqlc1);
                            if (_result != 0)
                            {
                                using (var _sqlc2 = new ITCSQLCommande(cst_AlterAddLastProductSyncPT, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                {
                                    _result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _sqlc2);
                                    if (_result != 0)
                                        return ResultServiceHelper.NewResultOK();
                                }
                            }
                        }
                    }
                }

                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }

            return ResultServiceHelper.NewResultOK();
        }

        #endregion Implementations
    }
}
