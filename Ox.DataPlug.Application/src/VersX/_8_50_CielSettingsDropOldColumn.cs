/*
 * Removes ten obsolete settings columns from CielSettings, from Warehouse through ChooseWarehouse.
 * Init counts the information_schema rows for a column named warehouse and sets
 * _ExistsDeleteComlumn only when the count is exactly 1. Execute then builds the ALTER TABLE DROP
 * COLUMN commands with CommandList and runs them in list order. The presence of that single column
 * gates all ten drops, so if it is gone the whole step is skipped as already done. Init has to run
 * before Execute on the same instance, because the flag is only set there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    public class _8_50_CielSettingsDropOldColumn: AbstractDbVerXCallBack
    {
        #region (private) Fields
        /// <summary>
        /// Counts by table and column name without a schema filter. The same table name in two
        /// schemas gives 2, which Init does not treat as a match.
        /// </summary>
        private const string cst_ColumnWarehouseExists = @"select Count(1) from information_schema.columns where table_name = 'CielSettings' and Column_Name='warehouse'";
        /// <summary>
        /// Set only by Init; false means Execute runs no command and returns OK.
        /// </summary>
        private Boolean _ExistsDeleteComlumn = false;

        private const string cst_AlterDropWarehouse = "ALTER TABLE CielSettings DROP COLUMN Warehouse";

        private const string cst_AlterDropStartItemCategory = "ALTER TABLE CielSettings DROP COLUMN StartItemCategory";

        private const string cst_AlterDropEndItemCategory = "ALTER TABLE CielSettings DROP COLUMN EndItemCategory";

        private const string cst_AlterDropStartItemCode = "ALTER TABLE CielSettings DROP COLUMN StartItemCode";

        private const string cst_AlterDropEndItemCode = "ALTER TABLE CielSettings DROP COLUMN EndItemCode";

        private const string cst_AlterDropOnlyAvailableStock = "ALTER TABLE CielSettings DROP COLUMN OnlyAvailableStock";

        private const string cst_AlterDropAvailableQtyInStock = "ALTER TABLE CielSettings DROP COLUMN AvailableQtyInStock";

        private const string cst_AlterDropItemPublished = "ALTER TABLE CielSettings DROP COLUMN ItemPublished";

        private const string cst_AlterDropChooseItemCategories = "ALTER TABLE CielSettings DROP COLUMN ChooseItemCategories";

        private const string cst_AlterDropChooseWarehouse = "ALTER TABLE CielSettings DROP COLUMN ChooseWarehouse";

        #endregion

        #region public method
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_ColumnWarehouseExists, System.Data.CommandType.Text, ITCTypeRequete.Text))
            {
                // Count returns an int, so the pattern matches whenever the query succeeds; a
                // count of 0 leaves the flag false.
                if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) is Int32 res)
                {
                    if (res == 1)
                    {
                        _ExistsDeleteComlumn = true;
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_ExistsDeleteComlumn)
            {
                foreach (var cmd in CommandList())
                {
                    // The first command that yields 0 stops the loop and returns the error, so the
                    // drops after it in the list are not attempted. Any nonzero result moves on to
                    // the next drop.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) == 0)
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }

            return ResultServiceHelper.NewResultOK();
        }
        #endregion

        #region private methods
        /// <summary>
        /// Builds a fresh list of ten text commands on each call, one DROP COLUMN per constant,
        /// with Warehouse first and ChooseWarehouse last. Dropping another column means adding a
        /// constant and an entry here.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>() { new ITCSQLCommande(cst_AlterDropWarehouse, System.Data.CommandType.Text, ITCTypeRequete.Text)
                                              , new ITCSQLCommande(cst_AlterDropStartItemCategory, System.Data.CommandType.Text, ITCTypeRequete.Text)
                                              , new ITCSQLCommande(cst_AlterDropEndItemCategory, System.Data.CommandType.Text, ITCTypeRequete.Text)
                                              , new ITCSQLCommande(cst_AlterDropStartItemCode, System.Data.CommandType.Text, ITCTypeRequete.Text)
                                              , new ITCSQLCommande(cst_AlterDropEndItemCode, System.Data.CommandType.Text, ITCTypeRequete.Text)
                                              , new ITCSQLCommande(cst_AlterDropOnlyAvailableStock, System.Data.CommandType.Text, ITCTypeRequete.Text)
                                              , new ITCSQLCommande(cst_AlterDropAvailableQtyInStock, System.Data.CommandType.Text, ITCTypeRequete.Text)
                                              , new ITCSQLCommande(cst_AlterDropItemPublished, System.Data.CommandType.Text, ITCTypeRequete.Text)
                                              , new ITCSQLCommande(cst_AlterDropChooseItemCategories, System.Data.CommandType.Text, ITCTypeRequete.Text)
                                              , new ITCSQLCommande(cst_AlterDropChooseWarehouse, System.Data.CommandType.Text, ITCTypeRequete.Text)};
        }
        #endregion
    }
}
