/*
 * Replaces the IsGift column of Orders with a nullable bit column named Gift. Init runs the same
 * IsGift count query as the 9_91 order update and sets _Exists on a count of 1. Execute acts only
 * when that flag is true: it drops IsGift and then adds Gift. Existing IsGift values are not
 * copied, so Gift starts NULL in every row. If Init has not run on this instance, _Exists stays
 * false and Execute changes nothing.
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
    /// Update Data Order 9_92
    /// </summary>
    internal sealed class _9_92_DataOrderUpdate : AbstractDbVerXCallBack
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public _9_92_DataOrderUpdate()
        {

        }
        #endregion
        #region Members

        /// <summary>
        /// Exists after Init.
        /// </summary>
        private Boolean _Exists;
        #endregion
        #region SQL Command

        /// <summary>
        /// Column exists SQL Command
        /// </summary>
        private const String cst_ColumnsExists =
            "select Count(1) from information_schema.columns where table_name = 'Orders' and Column_Name='IsGift'";
        /// <summary>
        /// Column sql
        /// </summary>
        private const String cst_AlterDropIsGift = "ALTER TABLE Orders DROP COLUMN IsGift";
        /// <summary>
        /// Column sql
        /// </summary>
        private const String cst_AlterAddGift = "ALTER TABLE Orders ADD Gift [bit] NULL";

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
            using (var cmd = new ITCSQLCommande(cst_ColumnsExists, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                // A result that is not a boxed Int32 becomes null here, which counts as the column
                // being absent.
                Int32? columnsExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Int32?;
                // A count of 1 means IsGift is present and the swap is due. A count of 0, or a
                // null, leaves the table untouched.
                if (columnsExists != null)
                    if (columnsExists == 1)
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
            // This test is the reverse of the add-only updates: work happens only when IsGift was
            // found.
            if (this._Exists)
            {
                //drop and add to override int by bit type
                foreach (ITCSQLCommande cmd in this.CommandList())
                {
                    try
                    {
                        // The drop runs before the add. If the drop throws, the method returns
                        // before Gift is added. If the drop succeeds and the add throws, IsGift is
                        // already gone, so a later run counts 0 and performs neither step.
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd);
                    }
                    catch
                    {
                        // Any exception maps to the same resource error. A drop that has already
                        // run is not undone here.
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
            // The drop must come before the add, matching the trace in Execute.
            return new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_AlterDropIsGift, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar),
                new ITCSQLCommande(cst_AlterAddGift, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar)
            };
        }
        #endregion
    }
}
