/*
 * Adds six nullable columns with a SageUK prefix to the Accounts table, as one step of a versioned
 * schema update. Init runs one ALTER per column through the manager driver from the callback
 * arguments. Each ALTER is nested in the success branch of the one before, so the first zero
 * return stops the chain and yields the ErrorUpdatingDatabase error. The run order differs from
 * the order of the constants: data folder, user name, password, save-password flag, company, and
 * last the account reference prefix. Execute, Finish and RollBack run no SQL, so columns added
 * before a failure remain.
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

    internal sealed class _3_90_DataAccountUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack, IDisposable
    {
        #region Field declarations
        // Sql statement
        // ------------------------------------------------------------------------------------------------------
        private const string cst_AlterColSageUKDataFolder = "ALTER TABLE Accounts ADD SageUKDataFolder [NVARCHAR](260) NULL";
        /// <summary>
        /// Declared second but run fifth, after the save-password flag.
        /// </summary>
        private const string cst_AlterColSageUKCompany = "ALTER TABLE Accounts ADD SageUKCompany [NVARCHAR](260) NULL";
        /// <summary>
        /// Runs second, directly after SageUKDataFolder.
        /// </summary>
        private const string cst_AlterColSageUKUserName = "ALTER TABLE Accounts ADD SageUKUserName [NVARCHAR](50)  NULL";
        private const string cst_AlterColSageUKUserPassword = "ALTER TABLE Accounts ADD SageUKUserPassword [NVARCHAR](50) NULL";
        /// <summary>
        /// A nullable BIT, so existing rows hold NULL rather than 0 or 1 until a value is written.
        /// </summary>
        private const string cst_AlterColSageUKSaveUserPassword = "ALTER TABLE Accounts ADD SageUKSaveUserPassword [BIT] NULL";
        /// <summary>
        /// Holds at most 4 characters. It runs last, so once the five earlier steps succeed, its
        /// return value alone decides the result.
        /// </summary>
        private const string cst_AlterColSageUKAccountRefPrefix = "ALTER TABLE Accounts ADD SageUKAccountRefPrefix [NVARCHAR](4)  NULL";
        #endregion

        #region Constructor(s)
        /// <summary>
        ///     <para>Constructor</para>
        /// </summary>
        public _3_90_DataAccountUpdate()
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
            // Each failure branch assigns the error, and only the innermost success assigns OK, so
            // this is never null when returned.
            IResult myResult = null;

            // Each command has its own using block, so it is disposed when its nesting level
            // exits, innermost first.
            using (ITCSQLCommande myCommande = new ITCSQLCommande(cst_AlterColSageUKDataFolder))
            {
                // Step 1 of 6. A zero return skips all five later columns.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande) != 0)
                {
                    using (ITCSQLCommande myCommande1 = new ITCSQLCommande(cst_AlterColSageUKUserName))
                    {
                        // Step 2 runs only after SageUKDataFolder returned nonzero. A zero return
                        // leaves that earlier column in place.
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande1) != 0)
                        {
                            using (ITCSQLCommande myCommande2 = new ITCSQLCommande(cst_AlterColSageUKUserPassword))
                            {
                                // Step 3 adds the 50-character password column, the same length as
                                // the user name column.
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande2) != 0)
                                {
                                    using (ITCSQLCommande myCommande3 = new ITCSQLCommande(cst_AlterColSageUKSaveUserPassword))
                                    {
                                        // Step 4 adds the BIT flag.
                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande3) != 0)
                                        {
                                            using (ITCSQLCommande myCommande4 = new ITCSQLCommande(cst_AlterColSageUKCompany))
                                            {
                                                // Step 5 adds the 260-character company column, the
                                                // same length as the data folder column.
                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande4) != 0)
                                                {
                                                    using (ITCSQLCommande myCommande5 = new ITCSQLCommande(cst_AlterColSageUKAccountRefPrefix))
                                                    {
                                                        // Step 6. Init reports success only when all six
                                                        // statements return nonzero.
                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande5) != 0)
                                                        {
                                                            myResult = ResultServiceHelper.NewResultOK();
                                                        }
                                                        else
                                                        {
                                                            // At this point the five earlier columns already
                                                            // exist, and nothing here removes them.
                                                            myResult = ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Reached when the company column's ALTER returns
                                                    // zero. The prefix column is never attempted.
                                                    myResult = ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            myResult = ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                                        }
                                    }
                                }
                                else
                                {
                                    myResult = ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                                }
                            }
                        }
                        else
                        {
                            myResult = ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                        }
                    }
                }
                else
                {
                    // The first statement returned zero, so none of the other five ran.
                    myResult = ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
                
            }
            // Holds either OK or the single ErrorUpdatingDatabase error, whichever step stopped
            // the chain.
            return myResult;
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
            // Runs no SQL, so none of the six columns is removed on rollback.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
