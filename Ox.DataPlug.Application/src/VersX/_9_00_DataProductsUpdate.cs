/*
 * Brings the Products table to a new layout in one upgrade step. Init counts information_schema
 * rows for a State column on Products and sets _Exists only when the count is exactly 1; when the
 * flag is set, Execute does nothing. Otherwise Execute drops up to three indexes, each behind its
 * own lookup and an empty catch. It then runs the 32 statements of CommandList in order, stopping
 * at the first that returns 0, and finally creates two indexes with failures ignored. Because
 * State is added last, a run that stops before the end leaves the flag false at the next Init, and
 * the whole body runs again.
 */
namespace Ox.DataPlug.Application.VersX
{
    using Ox.DataPlug.Application.Resources;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;

    /// <summary>
    /// Upgrade step for the Products table: removes old indexes, widens the SKU columns to 40
    /// characters, adds the extra category columns and State, then rebuilds the SKU indexes. Init
    /// must run before Execute, because Execute relies on the flag Init sets.
    /// </summary>
    internal sealed class _9_00_DataProductsUpdate : AbstractDbVerXCallBack
    {
        #region Fields (18)

        #region Command

        /// <summary>
        /// Only the State column is checked: it is added last, so a database that has it has every
        /// change of the list.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Products' and Column_Name='State'";

        /// <summary>
        /// Set only to true, and only in Init; while it is false, Execute applies every change, so
        /// calling Execute without Init runs the full list even on an upgraded table.
        /// </summary>
        private bool _Exists;

        #region Drop Indexes

        //Sql Ce
        private const string cst_selectIndex1Sqlce = "SELECT DISTINCT INDEX_NAME FROM INFORMATION_SCHEMA.INDEXES WHERE PRIMARY_KEY='FALSE' AND INDEX_NAME = 'IDX_ACCOUNTSID_ITEMSKU_LANGUAGE'";
        //Sql Ce
        private const string cst_DropIndex1 = "DROP INDEX [Products].[IDX_ACCOUNTSID_ITEMSKU_LANGUAGE]";

        //Sql Ce
        private const string cst_selectIndex2Sqlce = "SELECT DISTINCT INDEX_NAME FROM INFORMATION_SCHEMA.INDEXES WHERE PRIMARY_KEY='FALSE' AND INDEX_NAME = 'IDX_PRODUCTS_ACCOUNTSID_ITEMSKU_LANGUAGE'";
        //Sql Ce
        private const string cst_DropIndex2 = "DROP INDEX[Products].[IDX_PRODUCTS_ACCOUNTSID_ITEMSKU_LANGUAGE]";


        //Sql Ce
        private const string cst_selectIndex3Sqlce = "SELECT DISTINCT INDEX_NAME FROM INFORMATION_SCHEMA.INDEXES WHERE PRIMARY_KEY='FALSE' AND INDEX_NAME = 'IDX_PRODUCTS_ACCOUNTSID_ITEMSKU_OPTIONVALUECODE1_LANGUAGE'";
        //Sql Ce
        private const string cst_DropIndex3 = "DROP INDEX[Products].[IDX_PRODUCTS_ACCOUNTSID_ITEMSKU_OPTIONVALUECODE1_LANGUAGE]";


        #endregion Drop Indexes


        #region Create Indexes

        //Sql Express
        private const string cst_CreateIndex1 =
                "CREATE INDEX IDX_PRODUCTS_ACCOUNTSID_ITEMSKU_LANGUAGE ON PRODUCTS(ACCOUNTSID,ITEMSKU,LANGUAGE)";

        //Sql Express
        private const string cst_CreateIndex2 =
                "CREATE INDEX IDX_PRODUCTS_ACCOUNTSID_ITEMSKU_OPTIONVALUECODE1_LANGUAGE ON PRODUCTS(ACCOUNTSID,ITEMSKU,OPTIONVALUECODE1, LANGUAGE)";

        #endregion Create Indexes


        #region Alter Column

        /// <summary>
        /// Declared first but placed last in CommandList; its presence is what Init checks.
        /// </summary>
        private const string cst_AlterAddState = "ALTER TABLE Products ADD State [int] NULL";
        /// <summary>
        /// Widens ItemSKU to nvarchar(40) and makes it nullable; it runs after Execute has dropped
        /// the SKU indexes, like the two statements below.
        /// </summary>
        private const string cst_AlterItemSKU = "ALTER TABLE Products ALTER COLUMN ItemSKU [nvarchar](40) NULL";
        private const string cst_AlterParentItemSKU = "ALTER TABLE Products ALTER COLUMN ParentItemSKU [nvarchar](40) NULL";
        private const string cst_AlterLinkedItemSKU = "ALTER TABLE Products ALTER COLUMN LinkedItemSKU [nvarchar](40) NULL";

        /// <summary>
        /// Seven nText columns, Category4Name to Category10Name, all nullable, so existing rows get
        /// NULL in each.
        /// </summary>
        private const string cst_AddCategory4Name = "ALTER TABLE Products ADD Category4Name [nText] NULL";
        private const string cst_AddCategory5Name = "ALTER TABLE Products ADD Category5Name [nText] NULL";
        private const string cst_AddCategory6Name = "ALTER TABLE Products ADD Category6Name [nText] NULL";
        private const string cst_AddCategory7Name = "ALTER TABLE Products ADD Category7Name [nText] NULL";
        private const string cst_AddCategory8Name = "ALTER TABLE Products ADD Category8Name [nText] NULL";
        private const string cst_AddCategory9Name = "ALTER TABLE Products ADD Category9Name [nText] NULL";
        private const string cst_AddCategory10Name = "ALTER TABLE Products ADD Category10Name [nText] NULL";

        /// <summary>
        /// Seven nullable int columns, CategoryID3 to CategoryID9; CommandList runs them after the
        /// ExternalCategoryID group.
        /// </summary>
        private const string cst_AddCategoryID3 = "ALTER TABLE Products ADD CategoryID3 [int] NULL";
        private const string cst_AddCategoryID4 = "ALTER TABLE Products ADD CategoryID4 [int] NULL";
        private const string cst_AddCategoryID5 = "ALTER TABLE Products ADD CategoryID5 [int] NULL";
        private const string cst_AddCategoryID6 = "ALTER TABLE Products ADD CategoryID6 [int] NULL";
        private const string cst_AddCategoryID7 = "ALTER TABLE Products ADD CategoryID7 [int] NULL";
        private const string cst_AddCategoryID8 = "ALTER TABLE Products ADD CategoryID8 [int] NULL";
        private const string cst_AddCategoryID9 = "ALTER TABLE Products ADD CategoryID9 [int] NULL";

        /// <summary>
        /// Seven nullable int columns, ExternalCategoryID3 to ExternalCategoryID9, added right
        /// after the category names in CommandList.
        /// </summary>
        private const string cst_AddExternalCategoryID3 = "ALTER TABLE Products ADD ExternalCategoryID3 [int] NULL";
        private const string cst_AddExternalCategoryID4 = "ALTER TABLE Products ADD ExternalCategoryID4 [int] NULL";
        private const string cst_AddExternalCategoryID5 = "ALTER TABLE Products ADD ExternalCategoryID5 [int] NULL";
        private const string cst_AddExternalCategoryID6 = "ALTER TABLE Products ADD ExternalCategoryID6 [int] NULL";
        private const string cst_AddExternalCategoryID7 = "ALTER TABLE Products ADD ExternalCategoryID7 [int] NULL";
        private const string cst_AddExternalCategoryID8 = "ALTER TABLE Products ADD ExternalCategoryID8 [int] NULL";
        private const string cst_AddExternalCategoryID9 = "ALTER TABLE Products ADD ExternalCategoryID9 [int] NULL";

        /// <summary>
        /// Seven nullable int columns, CategoryParentID3 to CategoryParentID9, the last group
        /// before State.
        /// </summary>
        private const string cst_AddCategoryParentID3 = "ALTER TABLE Products ADD CategoryParentID3 [int] NULL";
        private const string cst_AddCategoryParentID4 = "ALTER TABLE Products ADD CategoryParentID4 [int] NULL";
        private const string cst_AddCategoryParentID5 = "ALTER TABLE Products ADD CategoryParentID5 [int] NULL";
        private const string cst_AddCategoryParentID6 = "ALTER TABLE Products ADD CategoryParentID6 [int] NULL";
        private const string cst_AddCategoryParentID7 = "ALTER TABLE Products ADD CategoryParentID7 [int] NULL";
        private const string cst_AddCategoryParentID8 = "ALTER TABLE Products ADD CategoryParentID8 [int] NULL";
        private const string cst_AddCategoryParentID9 = "ALTER TABLE Products ADD CategoryParentID9 [int] NULL";

        #endregion Alter Column

        #endregion Command

        #endregion Fields

        #region Constructors (1)

        public _9_00_DataProductsUpdate()
        {
        }

        #endregion Constructors

        #region Methods (3)

        // Public Methods (2) 

        public override IResult Execute(
                object sender, IOxDbVersXCallBackArgs args)
        {
            // A true flag means State already exists, so every change is skipped and the method
            // falls through to the OK result.
            if (_Exists == false)
            {
                // Sql Ce
                try
                {
                    #region Drop index

                    // The drop below runs only when this query finds the index (a rerun finds the
                    // indexes gone): a failed drop would leave the manager in error, and every
                    // later statement of the step would fail with it, whatever the empty catch does.
                    using (var command = new ITCSQLCommande(cst_selectIndex1Sqlce, System.Data.CommandType.Text, ITCTypeRequete.tr_Select))
                    {
                        // Unlike indexes 2 and 3, this index name is not created again later in
                        // the step; any exception from the lookup or the drop lands in the empty
                        // catch, and Execute moves on to the next index.
                        if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) != null)
                        using (var command1 = new ITCSQLCommande(cst_DropIndex1, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
                        {
                            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command1);
                        }
                    }

                    #endregion Drop index
                }
                catch
                {
                }

                // Sql Ce
                try
                {
                    #region Drop index

                    // Index 2 has the same name that cst_CreateIndex1 builds again at the end of
                    // the step, so it is dropped here and rebuilt once the SKU columns are
                    // altered.
                    using (var command = new ITCSQLCommande(cst_selectIndex2Sqlce, System.Data.CommandType.Text, ITCTypeRequete.tr_Select))
                    {
                        // The drop runs only when the lookup returns a value; a null result means
                        // no index of that name exists, and the drop is skipped.
                        if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) != null)
                        using (var command1 = new ITCSQLCommande(cst_DropIndex2, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
                        {
                            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command1);
                        }
                    }

                    #endregion Drop index
                }
                catch
                {
                }

                // Sql Ce
                try
                {
                    #region Drop index

                    // Index 3 likewise matches the name that cst_CreateIndex2 builds later, over
                    // ACCOUNTSID, ITEMSKU, OPTIONVALUECODE1 and LANGUAGE.
                    using (var command = new ITCSQLCommande(cst_selectIndex3Sqlce, System.Data.CommandType.Text, ITCTypeRequete.tr_Select))
                    {
                        if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) != null)
                        using (var command1 = new ITCSQLCommande(cst_DropIndex3, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
                        {
                            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command1);
                        }
                    }

                    #endregion Drop index
                }
                catch
                {
                }

                // Runs the statements in list order. A return of 0 ends the step with
                // ErrorUpdatingDatabase: the later statements and both index creations are not
                // run, and since State comes last it is not added, so the next Init leaves the
                // flag false. Exceptions here are not caught and leave Execute.
                foreach (ITCSQLCommande command in CommandList())
                {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }

                // Rebuilds the index dropped as index 2, now over the widened ItemSKU; an
                // exception is swallowed, so the step still returns OK without the index.
                using (var command = new ITCSQLCommande(cst_CreateIndex1, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
                {
                    try
                    {
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command);
                    }
                    catch
                    {
                    }
                }

                // Rebuilds the four-column index dropped as index 3; a failure here is ignored in
                // the same way.
                using (var command = new ITCSQLCommande(cst_CreateIndex2, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
                {
                    try
                    {
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command);
                    }
                    catch
                    {
                    }
                }
            }

            // Reached both when the flag skipped the work and after a full run, including runs in
            // which an index drop or creation failed.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Must run before Execute on the same instance; when the query completes, it returns OK
        /// and only records whether State exists.
        /// </summary>
        public override IResult Init(
                object sender, IOxDbVersXCallBackArgs args)
        {
            // Check whether column State exists in table Products
            using (var command = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
            {
                // The as cast gives null for a result that is not a boxed int, which leaves
                // _Exists false.
                int? nb = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;

                // Only a count of exactly 1 sets the flag. A count of 0 means there is no State
                // column. A count of 2, for example from two Products tables in different schemas
                // that both have State, also leaves the flag false, so the changes run again.
                if (nb.HasValue && nb == 1)
                {
                    _Exists = true;
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        // Private Methods (1) 

        private System.Collections.Generic.List<ITCSQLCommande> CommandList()
        {
            // Builds a fresh list of new command objects on each call: three column widenings,
            // then 28 column additions, then State last. This order decides which changes are
            // already made when a statement fails.
            return new System.Collections.Generic.List<ITCSQLCommande>()
                    {
                        new ITCSQLCommande(cst_AlterItemSKU, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AlterParentItemSKU, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AlterLinkedItemSKU, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),

                        new ITCSQLCommande(cst_AddCategory4Name, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategory5Name, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategory6Name, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategory7Name, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategory8Name, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategory9Name, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategory10Name, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),

                        new ITCSQLCommande(cst_AddExternalCategoryID3, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddExternalCategoryID4, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddExternalCategoryID5, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddExternalCategoryID6, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddExternalCategoryID7, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddExternalCategoryID8, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddExternalCategoryID9, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),

                        new ITCSQLCommande(cst_AddCategoryID3, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategoryID4, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategoryID5, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategoryID6, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategoryID7, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategoryID8, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategoryID9, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),

                        new ITCSQLCommande(cst_AddCategoryParentID3, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategoryParentID4, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategoryParentID5, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategoryParentID6, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategoryParentID7, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategoryParentID8, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),
                        new ITCSQLCommande(cst_AddCategoryParentID9, System.Data.CommandType.Text, ITCTypeRequete.tr_Update),

                        new ITCSQLCommande(cst_AlterAddState, System.Data.CommandType.Text, ITCTypeRequete.tr_Update)
                    };
        }

        #endregion Methods
    }
}
