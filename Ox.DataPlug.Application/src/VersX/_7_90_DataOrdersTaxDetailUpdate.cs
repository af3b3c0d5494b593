/*
 * Adds a tinyint DocType column to OrdersTaxDetail when information_schema shows it is missing.
 * Init runs the count probe and keeps the result in _Exists. Execute depends on Init having run
 * first; it sends one ALTER TABLE and turns a non-query result of 0 into the ErrorUpdatingDatabase
 * error.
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
    internal sealed class _7_90_DataOrdersTaxDetailUpdate : AbstractDbVerXCallBack
    {
        #region Constants
        private const string cst_AlterAddColDocType = "ALTER TABLE OrdersTaxDetail ADD DocType tinyint";
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'OrdersTaxDetail' and Column_Name='DocType'";
        #endregion

        #region Members
        private Boolean _Exists;
        #endregion

        #region Constructor
        public _7_90_DataOrdersTaxDetailUpdate() { }
        #endregion

        #region Overrides
        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {

            using (var command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                Object scalar = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);
                // Only a boxed Int32 equal to 1 counts as present; null, 0 or a value of another
                // type leaves the flag false.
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
                using (var commandAlter = new ITCSQLCommande(cst_AlterAddColDocType, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandAlter) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                }
                // Reached only when the ALTER returned 0; the using block has already disposed the
                // command.
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
            // Init found the column, so nothing is sent and the step reports success.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
