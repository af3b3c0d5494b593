/*
 * Adds a nullable nvarchar(35) column, MapOrderLoyaltyPointsEarned, to
 * SageFRExportDocumentsSettings, the table that both the probe and the ALTER name. Init counts the
 * matching information_schema rows and sets _Exists only for a count of 1. Execute skips all work
 * when the flag is set; otherwise it sends one ALTER TABLE and returns ErrorUpdatingDatabase when
 * the non-query result is 0.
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
    internal sealed class _7_93_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Constants
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRExportDocumentsSettings' and Column_Name='MapOrderLoyaltyPointsEarned'";
        private const string cst_AlterAddMapOrderLoyaltyPointsEarned = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapOrderLoyaltyPointsEarned nvarchar(35) NULL";
        #endregion

        #region Members
        /// <summary>
        /// Defaults to false and is only written by Init, so Execute must follow Init on the same
        /// instance.
        /// </summary>
        private Boolean _Exists;
        #endregion

        #region Constructor
        public _7_93_DataSageFRExportOrdersSettingsUpdate() { }
        #endregion

        #region Overrides
        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {

            using (var command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                Object scalar = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);
                // A null, DBNull or non-Int32 scalar fails this test, and the column is then
                // treated as missing.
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
                using (var commandAlter = new ITCSQLCommande(cst_AlterAddMapOrderLoyaltyPointsEarned, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandAlter) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    };
                }
                // Only reached when the ALTER reported 0.
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
            // The probe found the column, so nothing changes and the step reports success.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion

    }
}
