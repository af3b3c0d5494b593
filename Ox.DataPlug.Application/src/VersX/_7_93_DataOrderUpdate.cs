/*
 * Adds a nullable int column, LoyaltyPointsEarned, to Orders when it is missing. Init asks
 * information_schema whether the column exists and keeps the answer in _Exists. Execute reads that
 * flag and, when it is false, sends the ALTER TABLE, mapping a non-query result of 0 to the
 * ErrorUpdatingDatabase error.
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
    internal sealed class _7_93_DataOrderUpdate : AbstractDbVerXCallBack
    {
        #region Constants
        /// <summary>
        /// The CASE over EXISTS yields only 0 or 1, however many information_schema rows match, so
        /// the == 1 test in Init matches whenever the column is found; for example, two matching
        /// rows still give 1.
        /// </summary>
        private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'Orders' and column_name = 'LoyaltyPointsEarned')) then 1 else 0 end";
        private const string cst_AlterAddLoyaltyPointsEarned = "ALTER TABLE Orders ADD LoyaltyPointsEarned int NULL";
        #endregion

        #region Members
        private Boolean _Exists;
        #endregion

        #region Constructor
        public _7_93_DataOrderUpdate() { }
        #endregion

        #region Overrides
        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {

            using (var command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                Object scalar = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);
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
                using (var commandAlter = new ITCSQLCommande(cst_AlterAddLoyaltyPointsEarned, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                {
                    // A non-zero result means success; 0 falls through to the error return.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandAlter) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    };
                }
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
            // The column is already there, so the step reports success without touching Orders.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion

    }
}
