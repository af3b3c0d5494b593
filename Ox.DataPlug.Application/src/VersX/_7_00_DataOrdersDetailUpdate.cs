using System;
using System.Linq;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Update from 7.00 table OrdersDetail, add columns
    /// </summary>
    internal sealed class _7_00_DataOrdersDetailUpdate : AbstractDbVerXCallBack
    {

        /// <summary>
        /// Only PackagingQty is probed; when it exists, PackagingName, LinkedTo and ValnetiaLineID
        /// are assumed present as well and the whole step is skipped.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'OrdersDetail' and Column_Name='PackagingQty'";
        private bool _Exists = false;


        private const string cst_AlterAddPackagingQty = "ALTER TABLE OrdersDetail ADD PackagingQty [smallint] NULL";
        private const string cst_AlterAddPackagingName = "ALTER TABLE OrdersDetail ADD PackagingName [nvarchar](30) NULL";
        private const string cst_AlterAddLinkedTo = "ALTER TABLE OrdersDetail ADD LinkedTo [int] NULL";
        private const string cst_AlterAddValnetiaLineID = "ALTER TABLE OrdersDetail ADD ValnetiaLineID [int] NULL";
        public _7_00_DataOrdersDetailUpdate() : base()
            {
            }

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // _Exists set here decides whether Execute alters OrdersDetail, so Init has to be
            // called first on this instance.
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.SQL))
            {
                if ((ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as Int32?) == 1)
                {
                    _Exists = true;
                }
            }
            return ResultServiceHelper.NewResultOK();
        }


        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists == false)
            {
                // The four columns are added in a fixed chain; the affected-row count returned by
                // each ExecuteNonQuery is not checked, so every ALTER runs in turn.
                using (ITCSQLCommande command = new ITCSQLCommande(cst_AlterAddPackagingQty, System.Data.CommandType.Text, ITCTypeRequete.SQL))
                {
                    ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command);
                    {
                        using (ITCSQLCommande command1 = new ITCSQLCommande(cst_AlterAddPackagingName, System.Data.CommandType.Text, ITCTypeRequete.SQL))
                        {
                            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command1);
                            {
                                using (ITCSQLCommande command2 = new ITCSQLCommande(cst_AlterAddLinkedTo, System.Data.CommandType.Text, ITCTypeRequete.SQL))
                                {
                                    ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command2);
                                    {
                                        using (ITCSQLCommande command3 = new ITCSQLCommande(cst_AlterAddValnetiaLineID, System.Data.CommandType.Text, ITCTypeRequete.SQL))
                                        {
                                            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command3);
                                            {
                                                return ResultServiceHelper.NewResultOK();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }                
            }
            // Unlike the other steps, the row counts of the ALTERs here are not checked, so the
            // step ends in an OK result once the chain has run.
            return ResultServiceHelper.NewResultOK();
        }
    }
}
