/*
 * Adds nine nullable columns to the Accounts table as one database version step: five integer
 * columns, three NVARCHAR columns of 13, 35 and 35 characters, and one bit column. All the work
 * happens in Init. Init sends one ALTER TABLE statement at a time through the driver carried in
 * args and stops at the first call that returns zero. Execute, Finish and RollBack return success
 * without touching the database, so columns added before a failure stay in the table.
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
    /// The class-level SecurityPermission demand applies to every member, so callers must hold that
    /// permission under .NET Framework code access security. The class implements
    /// IOxDbVersXCallBack directly instead of deriving from AbstractDbVerXCallBack, so it writes
    /// out all four callbacks itself.
    /// </summary>
    [SecurityPermission(SecurityAction.Demand)]
    internal sealed class _1_50_DataAccountUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        /// <summary>
        /// Requête ajout colonne SageMapPaymentCheck
        /// </summary>
        private const string cst_AlterColSageMapPaymentCheck = "ALTER TABLE Accounts ADD SageMapPaymentCheck [INT] NULL";

        /// <summary>
        /// Requête ajout colonne SageMapPaymentCC
        /// </summary>
        private const string cst_AlterColSageMapPaymentCC = "ALTER TABLE Accounts ADD SageMapPaymentCC [INT] NULL";

        /// <summary>
        /// Requête ajout colonne SageMapPaymentPaypal
        /// </summary>
        private const string cst_SageMapPaymentPaypal = "ALTER TABLE Accounts ADD SageMapPaymentPaypal [INT] NULL";

        /// <summary>
        /// Requête ajout colonne SageMapPaymentMisc
        /// </summary>
        private const string cst_AlterColSageMapPaymentMisc = "ALTER TABLE Accounts ADD SageMapPaymentMisc [INT] NULL";

        /// <summary>
        /// Requête ajout colonne SageMapWarehouse
        /// </summary>
        private const string cst_AlterColSageMapSageMapWarehouse = "ALTER TABLE Accounts ADD SageMapWarehouse [INT] NULL";

        /// <summary>
        /// Requête ajout colonne SageMapGeneralAccount
        /// </summary>
        private const string cst_AlterColSageMapGeneralAccount = "ALTER TABLE Accounts ADD SageMapGeneralAccount [NVARCHAR](13) NULL";

        /// <summary>
        /// Requête ajout colonne ActiveScheduler
        /// </summary>
        private const string cst_AlterColActiveScheduler = "ALTER TABLE Accounts ADD ActiveScheduler [bit] NULL";

        /// <summary>
        /// Requête ajout colonne SageMapSpecialInstructions
        /// </summary>
        private const string cst_AlterColSageMapSpecialInstructions = "ALTER TABLE Accounts ADD SageMapSpecialInstructions [NVARCHAR](35)  NULL";

        /// <summary>
        /// Requête ajout colonne SageMapShippingInformation
        /// </summary>
        private const string cst_AlterColSageMapShippingInformation = "ALTER TABLE Accounts ADD SageMapShippingInformation [NVARCHAR](35)  NULL";

        /// <summary>
        ///  Constructeur
        /// </summary>
        public _1_50_DataAccountUpdate()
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
            // Each statement becomes its own text command run as a non-query. They run in the
            // order the constants are declared, and each later ALTER is sent only if every earlier
            // call returned a nonzero value.
            ITCSQLCommande _oSqlCommande = new ITCSQLCommande(cst_AlterColSageMapPaymentCheck, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
            // Any nonzero return counts as success and zero counts as failure; what the number
            // means beyond that is left to ITCManagerDriver.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
            {
                _oSqlCommande = new ITCSQLCommande(cst_AlterColSageMapPaymentCC, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                {
                    _oSqlCommande = new ITCSQLCommande(cst_SageMapPaymentPaypal, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                    {
                        _oSqlCommande = new ITCSQLCommande(cst_AlterColSageMapPaymentMisc, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                        // Worked case: if this SageMapPaymentMisc statement returned zero, the
                        // Check, CC and Paypal columns would already exist. The Warehouse
                        // statement and every later one would never be sent, and control would
                        // fall through to the error return.
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                        {
                            _oSqlCommande = new ITCSQLCommande(cst_AlterColSageMapSageMapWarehouse, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                            {
                                _oSqlCommande = new ITCSQLCommande(cst_AlterColSageMapGeneralAccount, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                                {
                                    // ActiveScheduler is the only bit column in this step, and
                                    // because it allows NULL, existing account rows need no value
                                    // for it.
                                    _oSqlCommande = new ITCSQLCommande(cst_AlterColActiveScheduler, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                                    {
                                        _oSqlCommande = new ITCSQLCommande(cst_AlterColSageMapSpecialInstructions, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                                        {
                                            // The ninth and last ALTER, for
                                            // SageMapShippingInformation, which shares the
                                            // 35-character size of SageMapSpecialInstructions.
                                            _oSqlCommande = new ITCSQLCommande(cst_AlterColSageMapShippingInformation, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                                            {
                                                // Reached only when all nine statements returned
                                                // nonzero.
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
            // Every failure path ends here with the same SR.ErrorUpdatingDatabase message, so the
            // result does not say which column failed.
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
            // Execute does no work in this step because the schema change is already made in Init.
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
            // RollBack runs no SQL and reports success, so it does not remove any column that Init
            // added.
            return ResultServiceHelper.NewResultOK();
        }

    }
}
