/*
 * Changes the OrdersDetail table in three steps when its DocType column is absent: Quantity and
 * PackagingQty are altered to nullable float, then DocType is added as tinyint. Init decides
 * whether anything is needed by counting the DocType row in information_schema, and stores the
 * answer in _Exists, which Execute reads. The steps are nested so that each runs only when the
 * previous one returned a non-zero result. A 0 at any step skips the rest and returns
 * ErrorUpdatingDatabase.
 */
using System;
using System.Data;

using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _7_90_DataOrdersDetailUpdate : AbstractDbVerXCallBack
    {
        #region Constants
        private const string cst_AlterColDocType = "ALTER TABLE OrdersDetail ADD DocType tinyint";
        private const string cst_AlterColQuantityInStock = "ALTER TABLE OrdersDetail ALTER COLUMN Quantity float NULL";
        private const string cst_AlterColPackagingQty = "ALTER TABLE OrdersDetail ALTER COLUMN PackagingQty float NULL";
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'OrdersDetail' and Column_Name='DocType'";
        #endregion

        #region Members
        private Boolean _Exists;
        #endregion

        #region Constructor
        public _7_90_DataOrdersDetailUpdate() { }
        #endregion

        #region Overrides
        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {

            using (var command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                Object scalar = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);
                // A boxed Int32 of exactly 1 marks DocType as present; any other scalar leaves
                // _Exists false.
                if (scalar is Int32?)
                {
                    if (((Int32?)scalar) == 1)
                    {
                            _Exists = true;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                // The two ALTER COLUMN steps run before the probe column is added, so a run that
                // stops part way leaves DocType absent and the next run starts again from
                // Quantity.
                using (var commandAlter = new ITCSQLCommande(cst_AlterColQuantityInStock, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandAlter) != 0)
                    {
                        using (var commandAlter2 = new ITCSQLCommande(cst_AlterColPackagingQty, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                        {
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandAlter2) != 0)
                            {
                                using (var commandAlter3 = new ITCSQLCommande(cst_AlterColDocType, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                {
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandAlter3) != 0)
                                    {
                                        // Success comes only after all three statements returned
                                        // non-zero results.
                                        return ResultServiceHelper.NewResultOK();
                                    }
                                }
                            }
                        }
                    }
                }
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
            // DocType is already present, so the column type changes are not applied again.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
