/*
 * Adds seven columns to the Accounts table as a later database version step: one bit flag, five
 * NVARCHAR columns of 17, 18, 6, 10 and 10 characters, and one smallint. The work is in Init,
 * which runs the ALTER TABLE statements one after another and returns an error at the first zero
 * driver result. Execute, Finish and RollBack just return success. Each command sits in its own
 * using block, so it is disposed as soon as its block is left, including on the early success
 * return.
 */
using System.Data;
using System.Data.SqlClient;
using System.Security.Permissions;

using Ox.DataPlug.Application;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;

using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// The class-level SecurityPermission demand applies to every member. Implementing
    /// IOxDbVersXCallBack directly means all four callbacks must be present here.
    /// </summary>
    [SecurityPermission(SecurityAction.Demand)]
    internal sealed class _1_70_DataAccountUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        /// <summary>
        /// Requête ajout colonne SageMapAssignAccount
        /// </summary>
        private const string cst_AlterColSageMapAssignAccount = "ALTER TABLE Accounts ADD SageMapAssignAccount [bit] NULL";
        /// <summary>
        /// Requête ajout colonne SageMapCustomerAccount
        /// </summary>
        private const string cst_AlterColSageMapCustomerAccount = "ALTER TABLE Accounts ADD SageMapCustomerAccount [NVARCHAR](17)  NULL";
        /// <summary>
        /// Requête ajout colonne SageMapGlobalDiscountRate
        /// </summary>
        private const string cst_AlterColSageMapGlobalDiscountRate = "ALTER TABLE Accounts ADD SageMapGlobalDiscountRate [NVARCHAR](18)  NULL";
        /// <summary>
        /// Requête ajout colonne SageMapCategoryDocNumber
        /// </summary>
        private const string cst_AlterColSageMapCategoryDocNumber = "ALTER TABLE Accounts ADD SageMapCategoryDocNumber smallint";
        /// <summary>
        /// Requête ajout colonne SageMapItemCategoryPrefix
        /// </summary>
        private const string cst_AlterColSageMapItemCategoryPrefix = "ALTER TABLE Accounts ADD SageMapItemCategoryPrefix [NVARCHAR](6)  NULL";
        /// <summary>
        /// Requête ajout colonne SageMapItemPrefix
        /// </summary>
        private const string cst_AlterColSageMapItemPrefix = "ALTER TABLE Accounts ADD SageMapItemPrefix [NVARCHAR](10)  NULL";
        /// <summary>
        /// Requête ajout colonne SageMapCustomerAccountPrefix
        /// </summary>
        private const string cst_AlterColSageMapCustomerAccountPrefix = "ALTER TABLE Accounts ADD SageMapCustomerAccountPrefix [NVARCHAR](10)  NULL";

        /// <summary>
        ///  Constructeur
        /// </summary>
        public _1_70_DataAccountUpdate()
        {
        }

        /// <summary>
        /// Exécute requete Init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The using blocks are nested, so an outer command is not disposed until every inner
            // one has finished. On any return, the commands are disposed innermost first.
            using (ITCSQLCommande _oSqlCommande = new ITCSQLCommande(cst_AlterColSageMapAssignAccount, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // As in the other steps, any nonzero return counts as success; zero skips every
                // remaining statement.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                {
                    using (ITCSQLCommande _oSqlCommande2 = new ITCSQLCommande(cst_AlterColSageMapCustomerAccount, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                    {
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande2) != 0)
                        {
                            // SageMapGlobalDiscountRate is an NVARCHAR(18) column, so a rate
                            // reaches the table as text rather than as a number.
                            using (ITCSQLCommande _oSqlCommande4 = new ITCSQLCommande(cst_AlterColSageMapGlobalDiscountRate, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                            {
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande4) != 0)
                                {
                                    // Unlike the other statements, this ALTER states neither NULL
                                    // nor NOT NULL, so the column's nullability is left to the
                                    // database's default for new columns.
                                    using (ITCSQLCommande _oSqlCommande6 = new ITCSQLCommande(cst_AlterColSageMapCategoryDocNumber, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                    {
                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande6) != 0)
                                        {
                                            // The prefix columns are short: 6 characters for the
                                            // item category prefix, and 10 for each of the next
                                            // two.
                                            using (ITCSQLCommande _oSqlCommande7 = new ITCSQLCommande(cst_AlterColSageMapItemCategoryPrefix, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                            {
                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande7) != 0)
                                                {
                                                    using (ITCSQLCommande _oSqlCommande8 = new ITCSQLCommande(cst_AlterColSageMapItemPrefix, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                                    {
                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande8) != 0)
                                                        {
                                                            // The seventh and last ALTER, for
                                                            // SageMapCustomerAccountPrefix.
                                                            using (ITCSQLCommande _oSqlCommande9 = new ITCSQLCommande(cst_AlterColSageMapCustomerAccountPrefix, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                                            {
                                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande9) != 0)
                                                                {
                                                                    // Reached only when all seven statements returned
                                                                    // nonzero. Leaving the nested using blocks then
                                                                    // disposes all seven commands.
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
            // Reached when any statement returns zero, and the commands created so far are already
            // disposed by then. For example, if the smallint column returned zero, AssignAccount,
            // CustomerAccount and GlobalDiscountRate would stay added, and the three prefix
            // columns would never be sent.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <summary>
        /// Exécute la mise à jour associé à cette vers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Execute does no work in this step because the columns are added in Init.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        ///  Exécute requete Finish
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            // Nothing is finalised here; success is returned unconditionally.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        ///  Exécute requete RollBack
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // RollBack runs no SQL and reports success, so the columns added by Init remain.
            return ResultServiceHelper.NewResultOK();
        }
    }
}
