/*
 * Adds the nullable nvarchar(35) column MapOrderNumber to SageFRExportOrdersSettings. Init probes
 * information_schema and stores the answer in _Exists, and Execute issues the ALTER TABLE only
 * when that flag is false, so Init must run first.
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
    internal sealed class _7_82_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Constants
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and Column_Name='MapOrderNumber'";
        private const string cst_AlterAddMapOrderNumber = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapOrderNumber nvarchar(35) NULL";
        #endregion

        #region Members
        private Boolean _Exists;
        #endregion

        #region Constructor
        public _7_82_DataSageFRExportOrdersSettingsUpdate() { }
        #endregion

        #region Overrides
        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {

            using (var command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                Object scalar = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);
                // Only a boxed Int32 equal to 1 marks the column as present; 0, null or a value of
                // another type leaves _Exists false, and Execute will then try the ALTER.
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
                using (var commandAlter = new ITCSQLCommande(cst_AlterAddMapOrderNumber, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                {
                    // A non-query result of 0 is treated as failure and falls through to the error
                    // below; any other value counts as success.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandAlter) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    };
                }
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
            // The column is already present, so there is nothing to do and the step reports
            // success.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion

    }
}
