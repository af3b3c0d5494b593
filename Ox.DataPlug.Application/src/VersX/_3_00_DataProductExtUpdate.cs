/*
 * Extends the ProductsExt table by running thirty ALTER TABLE ADD statements, one per string
 * constant, through the versioning framework's callback interface. Init wraps each constant in a
 * new ITCSQLCommande of CommandType.Text and passes it, with the driver from args.ManagerDriver,
 * to ITCManagerDriver.ExecuteNonQuery, using each returned count to decide whether to go on.
 * Execute, Finish and RollBack take the same kind of arguments but never read them, and return an
 * OK result. The class has no instance fields, so nothing is carried from one callback to the
 * next; what Init achieves lives only in the database schema.
 */
using System;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Upgrade step that adds thirty nullable file name columns to ProductsExt, in ten numbered
    /// sets of image, thumbnail and zoom columns. It implements the versioning callback interface,
    /// and only Init changes the database.
    /// </summary>
    internal sealed class _3_00_DataProductExtUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack, IDisposable
    {
        #region alter column statements

        /// <summary>
        /// Every column is added as NVARCHAR(100) NULL. Because the columns allow NULL, existing
        /// rows in ProductsExt need no value when the column is added, and file names longer than
        /// 100 characters cannot be stored in them.
        /// </summary>
        private const string cst_AlterColAdditionalImageImgFileName1 =
            @"ALTER TABLE ProductsExt ADD AdditionalImageImgFileName1 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Thumbnail column of set 1, the second statement Init runs; every constant here is read
        /// only by Init, each exactly once.
        /// </summary>
        private const string cst_AlterColAdditionalImageThumbnailImgFileName1 =
            @"ALTER TABLE ProductsExt ADD AdditionalImageThumbnailImgFileName1 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Zoom column of set 1; Init runs it third, after the image and thumbnail columns of the
        /// same set.
        /// </summary>
        private const string cst_AlterColAdditionalImageZoomImgFileName1 =
            @"ALTER TABLE ProductsExt ADD AdditionalImageZoomImgFileName1 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Image column of set 2, the fourth statement; the image statement of set k is number 3k −
        /// 2 in the chain, here 3 × 2 − 2 = 4.
        /// </summary>
        private const string cst_AlterColAdditionalImageImgFileName2 =
            @"ALTER TABLE ProductsExt ADD AdditionalImageImgFileName2 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Fifth statement; the thumbnail statement of set k is number 3k − 1, here 3 × 2 − 1 = 5.
        /// </summary>
        private const string cst_AlterColAdditionalImageThumbnailImgFileName2 =
            @"ALTER TABLE ProductsExt ADD AdditionalImageThumbnailImgFileName2 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Sixth statement; the zoom statement of set k is number 3k, so set 2 ends at 3 × 2 = 6.
        /// </summary>
        private const string cst_AlterColAdditionalImageZoomImgFileName2 =
            @"ALTER TABLE ProductsExt ADD AdditionalImageZoomImgFileName2 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Image column of set 3, statement 3 × 3 − 2 = 7.
        /// </summary>
        private const string cst_AlterColAdditionalImageImgFileName3 =
            @"ALTER TABLE ProductsExt ADD AdditionalImageImgFileName3 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 8 in the chain Init builds.
        /// </summary>
        private const string cst_AlterColAdditionalImageThumbnailImgFileName3 =
           @"ALTER TABLE ProductsExt ADD AdditionalImageThumbnailImgFileName3 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 9; once it succeeds, three full sets, nine columns, exist.
        /// </summary>
        private const string cst_AlterColAdditionalImageZoomImgFileName3 =
           @"ALTER TABLE ProductsExt ADD AdditionalImageZoomImgFileName3 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Image column of set 4, statement 10.
        /// </summary>
        private const string cst_AlterColAdditionalImageImgFileName4 =
           @"ALTER TABLE ProductsExt ADD AdditionalImageImgFileName4 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 11.
        /// </summary>
        private const string cst_AlterColAdditionalImageThumbnailImgFileName4 =
           @"ALTER TABLE ProductsExt ADD AdditionalImageThumbnailImgFileName4 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 12, which closes set 4.
        /// </summary>
        private const string cst_AlterColAdditionalImageZoomImgFileName4 =
           @"ALTER TABLE ProductsExt ADD AdditionalImageZoomImgFileName4 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Image column of set 5, statement 13; the sets are half done here, but the statements
        /// reach their midpoint only at 15.
        /// </summary>
        private const string cst_AlterColAdditionalImageImgFileName5 =
          @"ALTER TABLE ProductsExt ADD AdditionalImageImgFileName5 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 14.
        /// </summary>
        private const string cst_AlterColAdditionalImageThumbnailImgFileName5 =
          @"ALTER TABLE ProductsExt ADD AdditionalImageThumbnailImgFileName5 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 15, the midpoint of the thirty-statement chain.
        /// </summary>
        private const string cst_AlterColAdditionalImageZoomImgFileName5 =
          @"ALTER TABLE ProductsExt ADD AdditionalImageZoomImgFileName5 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Image column of set 6, statement 16.
        /// </summary>
        private const string cst_AlterColAdditionalImageImgFileName6 =
          @"ALTER TABLE ProductsExt ADD AdditionalImageImgFileName6 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 17.
        /// </summary>
        private const string cst_AlterColAdditionalImageThumbnailImgFileName6 =
          @"ALTER TABLE ProductsExt ADD AdditionalImageThumbnailImgFileName6 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 18, closing set 6.
        /// </summary>
        private const string cst_AlterColAdditionalImageZoomImgFileName6 =
          @"ALTER TABLE ProductsExt ADD AdditionalImageZoomImgFileName6 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Image column of set 7, statement 19.
        /// </summary>
        private const string cst_AlterColAdditionalImageImgFileName7 =
         @"ALTER TABLE ProductsExt ADD AdditionalImageImgFileName7 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 20.
        /// </summary>
        private const string cst_AlterColAdditionalImageThumbnailImgFileName7 =
         @"ALTER TABLE ProductsExt ADD AdditionalImageThumbnailImgFileName7 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 21, closing set 7.
        /// </summary>
        private const string cst_AlterColAdditionalImageZoomImgFileName7 =
         @"ALTER TABLE ProductsExt ADD AdditionalImageZoomImgFileName7 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Image column of set 8, statement 22.
        /// </summary>
        private const string cst_AlterColAdditionalImageImgFileName8 =
        @"ALTER TABLE ProductsExt ADD AdditionalImageImgFileName8 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 23.
        /// </summary>
        private const string cst_AlterColAdditionalImageThumbnailImgFileName8 =
        @"ALTER TABLE ProductsExt ADD AdditionalImageThumbnailImgFileName8 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 24, closing set 8.
        /// </summary>
        private const string cst_AlterColAdditionalImageZoomImgFileName8 =
        @"ALTER TABLE ProductsExt ADD AdditionalImageZoomImgFileName8 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Image column of set 9, statement 25.
        /// </summary>
        private const string cst_AlterColAdditionalImageImgFileName9 =
       @"ALTER TABLE ProductsExt ADD AdditionalImageImgFileName9 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 26.
        /// </summary>
        private const string cst_AlterColAdditionalImageThumbnailImgFileName9 =
       @"ALTER TABLE ProductsExt ADD AdditionalImageThumbnailImgFileName9 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 27, closing set 9; three statements remain after it.
        /// </summary>
        private const string cst_AlterColAdditionalImageZoomImgFileName9 =
       @"ALTER TABLE ProductsExt ADD AdditionalImageZoomImgFileName9 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Set 10 is the last one; the numbering runs from 1 to 10 with no gaps, and the same three
        /// column kinds repeat for each number.
        /// </summary>
        private const string cst_AlterColAdditionalImageImgFileName10 =
       @"ALTER TABLE ProductsExt ADD AdditionalImageImgFileName10 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 29, the second to last.
        /// </summary>
        private const string cst_AlterColAdditionalImageThumbnailImgFileName10 =
       @"ALTER TABLE ProductsExt ADD AdditionalImageThumbnailImgFileName10 [NVARCHAR] (100) NULL";

        /// <summary>
        /// Statement 30, the last in the chain; its nonzero result is the only one that leads
        /// straight to the OK return.
        /// </summary>
        private const string cst_AlterColAdditionalImageZoomImgFileName10 =
       @"ALTER TABLE ProductsExt ADD AdditionalImageZoomImgFileName10 [NVARCHAR] (100) NULL";
        #endregion

        /// <summary>
        /// All schema work for this upgrade step is done in Init; Execute, Finish and RollBack only
        /// report success. Anyone adding a column must add both a constant and a matching link in
        /// this chain, or the constant is never run.
        /// </summary>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The order of the statements is fixed: set 1 image, thumbnail, zoom, then set 2, and
            // so on up to set 10. A new step placed inside the chain runs only if every earlier
            // step returned nonzero.
            var command = new ITCSQLCommande(cst_AlterColAdditionalImageImgFileName1, CommandType.Text);
            // Each ALTER runs only if the one before it returned a nonzero count from
            // ITCManagerDriver.ExecuteNonQuery. The first call that returns zero skips every later
            // statement and falls through to the error result at the end, so the statements form
            // one chain that stops at the first step that returns zero.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
            {
                // Reached with one column added; the same variable is reassigned for each
                // statement, so only the command being run is held.
                command = new ITCSQLCommande(cst_AlterColAdditionalImageThumbnailImgFileName1, CommandType.Text);
                // Only a return of exactly zero stops the chain; any other value, negative ones
                // included, lets it go on.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                {
                    // Two columns are in place when this line runs.
                    command = new ITCSQLCommande(cst_AlterColAdditionalImageZoomImgFileName1, CommandType.Text);
                    // A nonzero result here completes set 1, three columns.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                    {
                        // Set 2 begins with 3 columns in place; before the image statement of set
                        // k there are 3 × (k − 1) columns.
                        command = new ITCSQLCommande(cst_AlterColAdditionalImageImgFileName2, CommandType.Text);
                        // A zero here leaves set 1 complete and set 2 empty, so three columns
                        // remain added.
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                        {
                            // Four columns are in place before this statement.
                            command = new ITCSQLCommande(cst_AlterColAdditionalImageThumbnailImgFileName2, CommandType.Text);
                            // The returned count is only compared with zero and then dropped;
                            // nothing sums, keeps or reports it.
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                            {
                                // Five columns are in place before the zoom column of set 2.
                                command = new ITCSQLCommande(cst_AlterColAdditionalImageZoomImgFileName2, CommandType.Text);
                                // A nonzero result here leaves six columns, two full sets.
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                {
                                    // Set 3 begins after 3 × (3 − 1) = 6 columns.
                                    command = new ITCSQLCommande(cst_AlterColAdditionalImageImgFileName3, CommandType.Text);
                                    // Zero here leaves six columns; control skips every enclosing
                                    // block and reaches the error return below.
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                    {
                                        // Seven columns are in place.
                                        command = new ITCSQLCommande(cst_AlterColAdditionalImageThumbnailImgFileName3, CommandType.Text);
                                        // A nonzero result means eight columns, with only the zoom
                                        // column of set 3 left in this set.
                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                        {
                                            // Eight columns are in place; this zoom statement
                                            // finishes set 3.
                                            command = new ITCSQLCommande(cst_AlterColAdditionalImageZoomImgFileName3, CommandType.Text);
                                            // A nonzero result here gives nine columns, three full
                                            // sets.
                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                            {
                                                // Set 4 begins after 3 × 3 = 9 columns.
                                                command = new ITCSQLCommande(cst_AlterColAdditionalImageImgFileName4, CommandType.Text);
                                                // Zero here leaves exactly the nine columns of sets
                                                // 1 to 3.
                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                {
                                                    // Ten columns are in place before the thumbnail
                                                    // column of set 4.
                                                    command = new ITCSQLCommande(cst_AlterColAdditionalImageThumbnailImgFileName4, CommandType.Text);
                                                    // Zero here leaves ten: nine from sets 1 to 3 plus
                                                    // the image column of set 4.
                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                    {
                                                        // Eleven columns are in place before the zoom column
                                                        // of set 4.
                                                        command = new ITCSQLCommande(cst_AlterColAdditionalImageZoomImgFileName4, CommandType.Text);
                                                        // Zero here leaves eleven columns: nine from sets 1
                                                        // to 3 and the image and thumbnail columns of set 4.
                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                        {
                                                            // Set 5 begins after 3 × 4 = 12 columns.
                                                            command = new ITCSQLCommande(cst_AlterColAdditionalImageImgFileName5, CommandType.Text);
                                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                            {
                                                                // Thirteen columns are in place.
                                                                command = new ITCSQLCommande(cst_AlterColAdditionalImageThumbnailImgFileName5, CommandType.Text);
                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                {
                                                                    // Fourteen columns are in place; success on the next
                                                                    // call makes fifteen, half of the thirty.
                                                                    command = new ITCSQLCommande(cst_AlterColAdditionalImageZoomImgFileName5, CommandType.Text);
                                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                    {
                                                                        // Set 6 begins after 3 × 5 = 15 columns.
                                                                        command = new ITCSQLCommande(cst_AlterColAdditionalImageImgFileName6, CommandType.Text);
                                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                        {
                                                                            // Sixteen columns are in place.
                                                                            command = new ITCSQLCommande(cst_AlterColAdditionalImageThumbnailImgFileName6, CommandType.Text);
                                                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                            {
                                                                                // Seventeen columns are in place before the zoom
                                                                                // column of set 6.
                                                                                command = new ITCSQLCommande(cst_AlterColAdditionalImageZoomImgFileName6, CommandType.Text);
                                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                                {
                                                                                    // Set 7 begins after 3 × 6 = 18 columns.
                                                                                    command = new ITCSQLCommande(cst_AlterColAdditionalImageImgFileName7, CommandType.Text);
                                                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                                    {
                                                                                        // Nineteen columns are in place.
                                                                                        command = new ITCSQLCommande(cst_AlterColAdditionalImageThumbnailImgFileName7, CommandType.Text);
                                                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                                        {
                                                                                            // Twenty columns are in place before the zoom column
                                                                                            // of set 7.
                                                                                            command = new ITCSQLCommande(cst_AlterColAdditionalImageZoomImgFileName7, CommandType.Text);
                                                                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                                            {
                                                                                                // Set 8 begins after 3 × 7 = 21 columns.
                                                                                                command = new ITCSQLCommande(cst_AlterColAdditionalImageImgFileName8, CommandType.Text);
                                                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                                                {
                                                                                                    // Twenty-two columns are in place.
                                                                                                    command = new ITCSQLCommande(cst_AlterColAdditionalImageThumbnailImgFileName8, CommandType.Text);
                                                                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                                                    {
                                                                                                        // Twenty-three columns are in place before the zoom
                                                                                                        // column of set 8.
                                                                                                        command = new ITCSQLCommande(cst_AlterColAdditionalImageZoomImgFileName8, CommandType.Text);
                                                                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                                                        {
                                                                                                            // Set 9 begins after 3 × 8 = 24 columns.
                                                                                                            command = new ITCSQLCommande(cst_AlterColAdditionalImageImgFileName9, CommandType.Text);
                                                                                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                                                            {
                                                                                                                // Twenty-five columns are in place.
                                                                                                                command = new ITCSQLCommande(cst_AlterColAdditionalImageThumbnailImgFileName9, CommandType.Text);
                                                                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                                                                {
                                                                                                                    // Twenty-six columns are in place before the zoom
                                                                                                                    // column of set 9.
                                                                                                                    command = new ITCSQLCommande(cst_AlterColAdditionalImageZoomImgFileName9, CommandType.Text);
                                                                                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                                                                    {
                                                                                                                        // Set 10 begins after 3 × 9 = 27 columns, with three
                                                                                                                        // statements left.
                                                                                                                        command = new ITCSQLCommande(cst_AlterColAdditionalImageImgFileName10, CommandType.Text);
                                                                                                                        // Zero here leaves twenty-seven columns, all nine
                                                                                                                        // earlier sets complete and set 10 empty.
                                                                                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                                                                        {
                                                                                                                            // Twenty-eight columns are in place.
                                                                                                                            command = new ITCSQLCommande(cst_AlterColAdditionalImageThumbnailImgFileName10, CommandType.Text);
                                                                                                                            // Zero here leaves twenty-eight; only the zoom
                                                                                                                            // column of set 10 would then be missing besides
                                                                                                                            // this one.
                                                                                                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                                                                            {
                                                                                                                                // Twenty-nine columns are in place; this is the last
                                                                                                                                // statement of the chain.
                                                                                                                                command = new ITCSQLCommande(cst_AlterColAdditionalImageZoomImgFileName10, CommandType.Text);
                                                                                                                                // Only at this depth does a nonzero result lead to
                                                                                                                                // the OK return; at every other depth it only opens
                                                                                                                                // the next statement.
                                                                                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                                                                                                                                {
                                                                                                                                    // Reached only after all thirty statements have
                                                                                                                                    // returned nonzero: ten sets of three columns each
                                                                                                                                    // (image, thumbnail, zoom), so 10 × 3 = 30 new
                                                                                                                                    // columns in ProductsExt.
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
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached whenever any statement in the chain returned zero, whichever one it was.
            // Columns added by earlier statements in this method are not removed here, so after a
            // failure at, say, the zoom column of set 4, the ten columns of sets 1 to 3 and the
            // first two of set 4 remain in ProductsExt. The caller only learns that the update
            // failed, not which statement stopped it.
            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
        }

        /// <summary>
        /// No work in this phase; the columns are already added during Init.
        /// </summary>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Builds a new OK result each call; neither sender nor args is read, so the outcome
            // never depends on the database.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// No work in this phase either; it only reports success so the upgrade can complete.
        /// </summary>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            // Like Execute, it builds no command and reads nothing from its arguments before
            // returning a fresh OK result.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Reports success without touching the schema, so columns added by Init stay in place when
        /// this upgrade step is rolled back.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // Takes IOxDbVersXRollBackArgs rather than the IOxDbVersXCallBackArgs of the other
            // three callbacks, and reads neither it nor sender; no command is built here.
            return ResultServiceHelper.NewResultOK();
        }
    }
}
