/*
 * Replaces the EUZone column of TaxRates with a nullable smallint GeographicZone column and
 * carries the values across. Init counts the information_schema rows for GeographicZone and sets
 * _Exists when the count is 1, in which case Execute does nothing more. Otherwise Execute adds the
 * column, copies EUZone into it, changes every 1 to 1000 and then drops EUZone. The order matters
 * because the copy reads EUZone and the remap must see the copied values.
 */
namespace Ox.DataPlug.Application.VersX {
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Sys.OxServices.Contracts;
    using Sys.OxServices.Data.VerX;
    using Sys.OxServices.Helpers;
    using System;
    using System.Data;

    internal sealed class _8_69_DataTaxRatesUpdate : AbstractDbVerXCallBack {
        private const string cst_AlterAddGeographicZone = "ALTER TABLE TaxRates ADD GeographicZone [smallint] NULL";

        private const string cst_AlterDropEUZone = "ALTER TABLE TaxRates drop column EUZone";

        private const string cst_AlterSetGeographicZone = "UPDATE TaxRates set GeographicZone = EUZone";

        private const string cst_AlterSetGeographicZoneValue = "UPDATE TaxRates set GeographicZone = 1000 WHERE GeographicZone = 1";

        /// <summary>
        /// Yields 0 or 1 for this table and column name, and Init reads it as a scalar.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'TaxRates' and Column_Name='GeographicZone'";

        private bool _Exists;

        public override IResult Execute(object sender,IOxDbVersXCallBackArgs args) {
            if(!_Exists) {
                using(ITCSQLCommande v_CmdAddColumnTaRates = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddGeographicZone,System.Data.CommandType.Text,IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Normal)) {
                    // Only the result of the ADD is checked. A zero there returns
                    // ErrorUpdatingDatabase, while the results of the three later statements are
                    // ignored.
                    if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver,v_CmdAddColumnTaRates) != 0) {
                        using(ITCSQLCommande v_CmdSetGeographicZone = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterSetGeographicZone,System.Data.CommandType.Text,IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Normal)) {
                            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver,v_CmdSetGeographicZone);
                            using(ITCSQLCommande v_CmdSetGeographicZoneValue = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterSetGeographicZoneValue,System.Data.CommandType.Text,IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Normal)) {
                                // Worked example: a row with EUZone 1 gets GeographicZone 1 from
                                // the copy and then 1000 here, while a row with EUZone 2 keeps 2.
                                ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver,v_CmdSetGeographicZoneValue);
                                using(ITCSQLCommande v_CmdDropColumnTaRates = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterDropEUZone,System.Data.CommandType.Text,IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Normal)) {
                                    ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver,v_CmdDropColumnTaRates);
                                    // Returns OK once the drop has run, whatever it returned.
                                    return ResultServiceHelper.NewResultOK();
                                }
                            }
                        }
                    }
                }
                return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Init(object sender,IOxDbVersXCallBackArgs args) {
            using(ITCSQLCommande v_CmdColumnExists = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists,System.Data.CommandType.Text,IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Normal)) {
                // A scalar that is not a boxed Int32 leaves _Exists false, so Execute runs the
                // migration.
                Int32? v_Res = ITCManagerDriver.ExecuteScalar(args.ManagerDriver,v_CmdColumnExists) as Int32?;
                if(v_Res.HasValue && v_Res.GetValueOrDefault() == 1)
                    this._Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }
    }
}
