/*
 * Adds the DoNotCreateNewProduct and SynchronizeProducts bit columns to Accounts when
 * DoNotCreateNewProduct is missing. Init counts that one column in information_schema.columns and
 * records the result in _Exists. Execute depends on Init having run first on the same instance. It
 * sends the two ALTER statements from CommandList in order. Unlike the order updates, it judges
 * success by the value ExecuteNonQuery returns rather than by catching exceptions.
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
    /// Update Data Accounts
    /// </summary>
    internal sealed class _9_93_DataAccountsUpdate : AbstractDbVerXCallBack
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public _9_93_DataAccountsUpdate()
        {

        }
        #endregion
        #region SQL Command

        /// <summary>
        /// Column exists SQL Command
        /// </summary>
        private const String cst_ColumnExists =
                @"select Count(1) from information_schema.columns where table_name = 'Accounts' and Column_Name='DoNotCreateNewProduct'";
        #endregion
        #region Members

        /// <summary>
        /// Exists after Init.
        /// </summary>
        private Boolean _Exists;
        #endregion
        #region SQL Command

        /// <summary>
        /// Add DoNotCreateNewProduct column SQL Command
        /// </summary>
        private const String cst_AlterAddDoNotCreateNewProducts =
            "ALTER TABLE Accounts ADD DoNotCreateNewProduct bit";

        /// <summary>
        /// Add SynchronizeProducts column SQL Command
        /// </summary>
        private const String cst_AlterAddSynchronizeProducts =
            "ALTER TABLE Accounts ADD SynchronizeProducts bit";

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
                // A scalar that is not a boxed Int32 becomes null through the as cast, which
                // counts as the column being absent.
                Int32? columnExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Int32?;
                // Only a count of exactly 1 sets _Exists. Otherwise Execute attempts both columns.
                if (columnExists != null)
                    if (columnExists == 1)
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
            // SynchronizeProducts is not checked. If DoNotCreateNewProduct exists, the step is
            // skipped whether or not SynchronizeProducts is present.
            if (!this._Exists)
            {
                foreach (ITCSQLCommande cmd in this.CommandList())
                {
                    // A return of 0 is taken as failure and ends the loop with an error. For
                    // example, if the first ALTER returns 0, SynchronizeProducts is never sent. An
                    // exception from the driver is not caught here and propagates out of Execute.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) == 0)
                        return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            // This line is also reached when Init found the column, with no SQL sent.
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Create commande List.
        /// </summary>
        /// <returns></returns>
        private List<ITCSQLCommande> CommandList()
        {
            // DoNotCreateNewProduct is first, and it is the column the existence check looks for.
            return new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_AlterAddDoNotCreateNewProducts, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar),
                new ITCSQLCommande(cst_AlterAddSynchronizeProducts, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar)
            };
        }
        #endregion
    }
}
