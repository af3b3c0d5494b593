/*
 * Redefines four quantity columns of the Products table as nullable float by running four ALTER
 * COLUMN statements through the manager driver passed in the callback arguments. Execute runs the
 * statements one after another, and each runs only after the previous one returned a nonzero
 * count. The first zero stops the chain with the ErrorUpdatingDatabase result. No existence check
 * is made beforehand, so every call to Execute issues the statements again.
 */
namespace Ox.DataPlug.Application.VersX {
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Sys.OxServices.Contracts;
    using Sys.OxServices.Data.VerX;
    using Sys.OxServices.Helpers;
    using System.Data;

    internal sealed class _7_90_DataProductUpdate : AbstractDbVerXCallBack {
        /// <summary>
        /// The four statements are declared in a different order from the one Execute uses, which
        /// is QuantityInStock, QuantityReorder, QtyInStockToAppend, then QtyReorderToAppend.
        /// </summary>
        private const string cst_AlterQtyInStockToAppend = "ALTER TABLE Products ALTER COLUMN QtyInStockToAppend float NULL";

        private const string cst_AlterColQtyReorderToAppend = "ALTER TABLE Products ALTER COLUMN QtyReorderToAppend float NULL";

        private const string cst_AlterColQuantityInStock = "ALTER TABLE Products ALTER COLUMN QuantityInStock float NULL";

        private const string cst_AlterColQuantityReorder = "ALTER TABLE Products ALTER COLUMN QuantityReorder float NULL";

        public override IResult Execute(object sender,IOxDbVersXCallBackArgs args) {
            // Each command lives in its own using block, so it is disposed as soon as its branch
            // is left, whether the chain continues or stops there.
            using(ITCSQLCommande v_CmdQuantityInStock = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterColQuantityInStock,System.Data.CommandType.Text,IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Normal))
                if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver,v_CmdQuantityInStock) != 0) {
                    using(ITCSQLCommande v_CmdQuantityReorder = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterColQuantityReorder,System.Data.CommandType.Text,IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Normal))
                        if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver,v_CmdQuantityReorder) != 0) {
                            using(ITCSQLCommande v_CmdQtyInStockToAppend = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterQtyInStockToAppend,System.Data.CommandType.Text,IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Normal))
                                if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver,v_CmdQtyInStockToAppend) != 0) {
                                    using(ITCSQLCommande v_CmdQtyReorderToAppend = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterColQtyReorderToAppend,System.Data.CommandType.Text,IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Normal))
                                        if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver,v_CmdQtyReorderToAppend) != 0)
                                            return ResultServiceHelper.NewResultOK();
                                }
                        }
                    // Reached when the second, third or fourth statement returns zero, because the
                    // failed if falls out of its nested blocks to this line.
                    return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            // Reached only when the first ALTER returns zero. In that case the step reports
            // an error.
            return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
        }
    }
}
