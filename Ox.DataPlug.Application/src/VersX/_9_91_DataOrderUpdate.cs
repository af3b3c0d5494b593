/*
 * Adds the IsGift and GiftMessage columns to the Orders table when IsGift is not there yet. Init
 * counts IsGift entries in information_schema.columns and records the answer in _Exists. Execute
 * reads only that flag, so Init must run first on the same instance; otherwise _Exists keeps its
 * default of false and both ALTER statements are attempted. Execute sends the commands from
 * CommandList in list order and turns the first exception into an error result.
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
    /// Update Data Order 9_91
    /// </summary>
    internal sealed class _9_91_DataOrderUpdate : AbstractDbVerXCallBack
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public _9_91_DataOrderUpdate()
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
        private const String cst_AlterAddIsGift = "ALTER TABLE Orders ADD IsGift [int] NULL";
        /// <summary>
        /// Column sql
        /// </summary>
        private const String cst_AlterAddGiftMessage = "ALTER TABLE Orders ADD GiftMessage [nText] NULL";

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
                // The scalar is kept only when it comes back as a boxed Int32. Any other type
                // becomes null through the as cast, and the column is then treated as absent.
                Int32? columnsExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Int32?;
                // Only a count of exactly 1 marks IsGift as present. A count of 0 or a null result
                // leaves _Exists false.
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
            // GiftMessage is never checked on its own. When IsGift exists the whole step is
            // skipped, even if GiftMessage is missing.
            if (!this._Exists)
            {
                foreach (ITCSQLCommande cmd in this.CommandList())
                {
                    try
                    {
                        // IsGift goes first. If its ALTER throws, the method returns at once and
                        // GiftMessage is never sent.
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd);
                    }
                    catch
                    {
                        // Every exception is reduced to the same resource error text.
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
            // A new list is built on each call, and its order decides which ALTER Execute runs
            // first.
            return new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_AlterAddIsGift, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar),
                new ITCSQLCommande(cst_AlterAddGiftMessage, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar)
            };
        }
        #endregion
    }
}
