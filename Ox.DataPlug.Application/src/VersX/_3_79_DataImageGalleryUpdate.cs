/*
 * Changes ImageGallery.CategoryName to a nullable nText column and keeps its values by passing
 * them through a temporary column. Init runs five statements in a fixed order through the manager
 * driver from the callback arguments. It adds TempCategoryName, copies CategoryName into it, drops
 * CategoryName, adds CategoryName again as nText, and then copies the values back. Each of the
 * three ALTER steps must return nonzero before the chain goes on, while the return values of the
 * two UPDATE copies are ignored. No statement here drops TempCategoryName, so it stays in the
 * table.
 */
namespace Ox.DataPlug.Application.VersX
{
    using System;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using Ox.DataPlug.Application.Resources;

    internal sealed class _3_79_DataImageGalleryUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack, IDisposable
    {
        #region Field declarations
        // Sql statement
        // ------------------------------------------------------------------------------------------------------
        private const string cst_AlterTempCategory = "ALTER TABLE ImageGallery ADD TempCategoryName [nvarchar](100) NULL";
        /// <summary>
        /// Has no WHERE clause, so it copies CategoryName on every row. It must run before the
        /// drop, or the values would be lost.
        /// </summary>
        private const string cst_BackupCategory = "UPDATE ImageGallery " +
                                                  " SET [TempCategoryName] = CategoryName";
        /// <summary>
        /// Dropping the column removes its data, which is why the backup copy runs first.
        /// </summary>
        private const string cst_AlterDropCategory = "ALTER TABLE ImageGallery DROP COLUMN CategoryName";
        /// <summary>
        /// The column comes back nullable, so until the restore runs every row holds NULL in it.
        /// </summary>
        private const string cst_AlterAddCategory = "ALTER TABLE ImageGallery ADD CategoryName [nText] NULL";
        /// <summary>
        /// Copies the saved text back into the new column. Rows whose saved value is NULL stay
        /// NULL.
        /// </summary>
        private const string cst_RestoreCategory = "UPDATE ImageGallery SET [CategoryName] = TempCategoryName";
        #endregion

        #region Constructor(s)
        /// <summary>
        ///     <para>Constructor</para>
        /// </summary>
        public _3_79_DataImageGalleryUpdate()
        {
        }
        #endregion

        #region Method(s) Public/Interface

        /// <summary>
        ///     <para>Init</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        /// <exception cref="InvalidCastException"></exception>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Step one adds the nvarchar(100) holding column. A zero return skips every later
            // step, leaves CategoryName untouched and goes straight to the error.
            ITCSQLCommande myCommande = new ITCSQLCommande(cst_AlterTempCategory);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande) != 0)
            {
                myCommande = new ITCSQLCommande(cst_BackupCategory);
                // The copy's return value is ignored, so the chain continues whatever the driver
                // reports.
                ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande);

                myCommande = new ITCSQLCommande(cst_AlterDropCategory);
                // A zero return here leaves CategoryName as it was, with TempCategoryName already
                // added and filled, and the method returns the error.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande) != 0)
                {
                    myCommande = new ITCSQLCommande(cst_AlterAddCategory);
                    // If this re-add returns zero, CategoryName has already been dropped and the
                    // values survive only in TempCategoryName.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande) != 0)
                    {
                        myCommande = new ITCSQLCommande(cst_RestoreCategory);
                        // As with the backup copy, the restore's return value is ignored.
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande);

                        // Success is reported once the re-add has returned nonzero, whatever the
                        // restore reported.
                        return ResultServiceHelper.NewResultOK();
                    }
                }
            }
            
            // Reached when any of the three ALTER steps returns zero. Steps that already ran are
            // not undone.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <summary>
        ///     <para>Execute</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        ///     <para>Finish</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }


        /// <summary>
        ///     <para>RollBack</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // Runs no SQL, so neither the temporary column nor the changed CategoryName is
            // reverted.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
