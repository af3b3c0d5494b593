/*
 * Adds the nullable int column LoyaltyPointsUsed to Orders only when it is missing. Init records
 * whether the column is present in _Exists, and Execute reads that flag, so Init must run first.
 * If Init has not run, the flag keeps its default false and the ALTER is tried anyway.
 */
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices.Data.VerX;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Vers.Data : 8.00
    /// </summary>
    internal sealed class _8_00_DataOrderUpdate : AbstractDbVerXCallBack
    {
        #region CST REQUESTERS
        // Vers.Data : 8.00
        private const string cst_ColumnExists = @"select case when exists((select * from information_schema.columns where table_name = 'Orders' and column_name = 'LoyaltyPointsUsed')) then 1 else 0 end";
        private const string cst_AlterAddLoyaltyPointsUsed = @"ALTER TABLE Orders ADD LoyaltyPointsUsed int NULL";

        #endregion

        private bool _Exists;

        public _8_00_DataOrderUpdate()
        { }

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Query))
            {
                // The CASE query yields 1 or 0. A null scalar, or any value that is not a boxed
                // int, becomes null through "as int?" and leaves the flag false.
                int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;
                if (result != null && result == 1)
                    _Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                // A zero row count from the ALTER is treated as failure and turned into the
                // localized update error; any other count is success.
                using (ITCSQLCommande command = new ITCSQLCommande(cst_AlterAddLoyaltyPointsUsed, System.Data.CommandType.Text, ITCTypeRequete.Query))
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                        return ResultServiceHelper.NewResultOK();
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
            return ResultServiceHelper.NewResultOK();
        }

    }
}
