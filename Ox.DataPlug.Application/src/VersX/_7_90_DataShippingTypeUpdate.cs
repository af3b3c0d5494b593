/*
 * Adds a nullable bit column IsDefault to the ShippingType table unless it is already there. Init
 * asks information_schema whether the column exists and records the answer in _Exists. Execute
 * then either runs the ADD or reports OK without touching the database. The skip works only if
 * Init ran on this instance before Execute, since otherwise _Exists keeps its default of false.
 */
namespace Ox.DataPlug.Application.VersX {
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Sys.OxServices.Contracts;
    using Sys.OxServices.Data.VerX;
    using Sys.OxServices.Helpers;
    using System;
    using System.Data;

    internal sealed class _7_90_DataShippingTypeUpdate : AbstractDbVerXCallBack {
        private const string cst_AlterAddIsDefault = "ALTER TABLE ShippingType ADD IsDefault bit";

        /// <summary>
        /// Returns a single 1 or 0, which Init reads as a scalar.
        /// </summary>
        private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'ShippingType' and column_name = 'IsDefault')) then 1 else 0 end";

        private bool _Exists;

        public override IResult Execute(object sender,IOxDbVersXCallBackArgs args) {
            if(!_Exists) {
                using(ITCSQLCommande v_CmdAddIsDefault = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddIsDefault,System.Data.CommandType.Text,IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Normal)) {
                    // A nonzero return from the driver counts as success, and zero reports
                    // ErrorUpdatingDatabase.
                    if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver,v_CmdAddIsDefault) != 0)
                        return ResultServiceHelper.NewResultOK();
                    return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            // The column is already present, so there is nothing to do.
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Init(object sender,IOxDbVersXCallBackArgs args) {
            using(ITCSQLCommande v_CmdColumnExists = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists,System.Data.CommandType.Text,IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Normal)) {
                // The as cast yields null when the scalar is not a boxed Int32, for example null
                // or another numeric type. That leaves _Exists false, so Execute tries the ADD.
                Int32? v_Res = ITCManagerDriver.ExecuteScalar(args.ManagerDriver,v_CmdColumnExists) as Int32?;
                if(v_Res.HasValue && v_Res.GetValueOrDefault() == 1)
                    this._Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }
    }
}
