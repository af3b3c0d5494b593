/*
 * Changes the Orders table as one database version step. It adds CurrencyCode as an integer,
 * InvoiceID, InvoiceFileName and InternalNote as NVARCHAR columns of 25, 50 and 250 characters,
 * and InvoiceDate as a datetime. It then drops TotalWeight and adds it back as a nullable int.
 * Here the work sits in Execute, while Init, Finish and RollBack return success without running
 * SQL. Statements run one at a time and stop at the first zero driver result, leaving earlier
 * changes in place.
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
    /// The class implements IOxDbVersXCallBack itself, so all four callbacks are written out even
    /// though three of them do nothing.
    /// </summary>
    [SecurityPermission(SecurityAction.Demand)]
    internal sealed class _1_60_DataOrdersUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        /// <summary>
        /// Requête ajout colonne CurrencyCode
        /// </summary>
        private const string cst_AlterColCurrencyCode = "ALTER TABLE Orders ADD CurrencyCode [INT] NULL";

        /// <summary>
        /// Requête ajout colonne InvoiceID
        /// </summary>
        private const string cst_AlterColInvoiceID = "ALTER TABLE Orders ADD InvoiceID [NVARCHAR](25) NULL";

        /// <summary>
        /// Requête ajout colonne InvoiceDate
        /// </summary>
        private const string cst_AlterColInvoiceDate = "ALTER TABLE Orders ADD InvoiceDate datetime NULL";

        /// <summary>
        /// Requête ajout colonne InvoiceFileName
        /// </summary>
        private const string cst_AlterColInvoiceFileName = "ALTER TABLE Orders ADD InvoiceFileName [NVARCHAR](50) NULL";

        /// <summary>
        /// Requête ajout colonne InternalNote
        /// </summary>
        private const string cst_AlterColInternalNote = "ALTER TABLE Orders ADD InternalNote [NVARCHAR](250) NULL";

        /// <summary>
        /// Requête suppression colonne TotalWeight
        /// </summary>
        private const string cst_DeleteColTotalWeight = "ALTER TABLE Orders drop COLUMN TotalWeight";

        /// <summary>
        /// Requête ajout colonne TotalWeight
        /// </summary>
        private const string cst_AddColTotalWeight = "ALTER TABLE Orders ADD TotalWeight int NULL";

        /// <summary>
        ///  Constructeur
        /// </summary>
        public _1_60_DataOrdersUpdate()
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
           // Init makes no change; the schema work for this step is done in Execute.
           return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Exécute la mise à jour associé à cette vers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // The seven statements run in the order the constants are declared, and each is sent
            // only after the previous one returned nonzero.
            ITCSQLCommande _oSqlCommande = new ITCSQLCommande(cst_AlterColCurrencyCode, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
            {
                _oSqlCommande = new ITCSQLCommande(cst_AlterColInvoiceID, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                {
                    _oSqlCommande = new ITCSQLCommande(cst_AlterColInvoiceDate, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                    {
                        _oSqlCommande = new ITCSQLCommande(cst_AlterColInvoiceFileName, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                        {
                            _oSqlCommande = new ITCSQLCommande(cst_AlterColInternalNote, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                            {
                                // Dropping TotalWeight requires the column to exist and discards
                                // every value it held. It must run before the add, because Orders
                                // cannot have two columns with that name.
                                _oSqlCommande = new ITCSQLCommande(cst_DeleteColTotalWeight, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                                {
                                    // The re-added TotalWeight is an int column that starts NULL
                                    // on every existing order.
                                    _oSqlCommande = new ITCSQLCommande(cst_AddColTotalWeight, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
                                    {
                                        // Reached only when all seven statements returned nonzero.
                                        return ResultServiceHelper.NewResultOK();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Any zero result lands here. For example, if the TotalWeight drop returned zero, the
            // five columns added before it would remain and the TotalWeight add would never be
            // sent.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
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
            // RollBack runs no SQL, so neither the added columns nor the dropped TotalWeight
            // values are restored.
            return ResultServiceHelper.NewResultOK();
        }
    }
}
