/*
 * Adds the nullable nvarchar(35) columns MapOrderGift and MapOrderGiftMessage to
 * SageFRExportDocumentsSettings. Init counts how many of those two names appear for the table and
 * sets _Exists only when both do. Execute relies on that flag from an earlier Init on the same
 * instance. It sends both ALTER statements in order and converts the first exception into an error
 * result.
 */
namespace Ox.DataPlug.Application.VersX
{
    #region USING

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;

    #endregion

    /// <summary>
    /// Update Data DataSageFRExportDocumentsSettings
    /// </summary>
    internal sealed class _9_93_DataSageFRExportDocumentsSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public _9_93_DataSageFRExportDocumentsSettingsUpdate()
        {

        }
        #endregion
        #region SQL Command

        /// <summary>
        /// Columns exist SQL Command
        /// </summary>
        private const String cst_ColumnExists =
            @"select Count(6) from information_schema.columns where table_name = 'SageFRExportDocumentsSettings' and 
                                                 (Column_Name='MapOrderGift' or
                                                  Column_Name='MapOrderGiftMessage')";

        /// <summary>
        /// Add MapOrderGift column SQL Command
        /// </summary>
        private const String cst_AlterAddMapGift =
            "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapOrderGift nvarchar(35) NULL";

        /// <summary>
        /// Add MapOrderGiftMessage column SQL Command
        /// </summary>
        private const String cst_AlterAddMapGiftMessage =
            "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapOrderGiftMessage nvarchar(35) NULL";

        #endregion
        #region Members

        /// <summary>
        /// Exists after Init.
        /// </summary>
        private Boolean _Exists;
        #endregion
        #region Methods Implementation of IOxDbVersXCallBack

        /// <summary>
        /// Init.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {
            // Column exists ?
            using (var cmd = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                // The query matches rows for either column name. Count(6) counts rows just as
                // Count(1) does, because the constant is never null. With one such table the
                // result is 0, 1 or 2. A result that is not a boxed Int32 becomes null.
                Int32? columnExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Int32?;
                // Only 2, meaning both columns are present, skips the work. Example: if only
                // MapOrderGift exists, the count is 1, _Exists stays false, and Execute attempts
                // both ALTER statements.
                if (columnExists != null)
                    if (columnExists == 2)
                        this._Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }


        /// <summary>
        /// Execute.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
        {
            if (!this._Exists)
            {
                // Continuing that example, the ALTER for MapOrderGift fails because the column is
                // already there. The method then returns an error before MapOrderGiftMessage is
                // attempted.
                foreach (ITCSQLCommande cmd in this.CommandList())
                {
                    try
                    {
                        // The row count returned here is ignored, so only an exception marks a
                        // failure.
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd);
                    }
                    catch
                    {
                        // Each exception yields the same resource error, whichever command raised
                        // it.
                        return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Create commande List.
        /// </summary>
        /// <returns></returns>
        private List<ITCSQLCommande> CommandList()
        {
            // MapOrderGift comes first, which decides which ALTER a partial schema trips on.
            return new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_AlterAddMapGift, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar),
                new ITCSQLCommande(cst_AlterAddMapGiftMessage, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar)

            };
        }
        #endregion
    }
}
