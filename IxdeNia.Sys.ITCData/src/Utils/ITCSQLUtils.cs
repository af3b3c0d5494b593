/*
 * Runs one SQL text or select request on a new ITCDataTableQuery with default transaction
 * isolation. The query is built from a manager driver, a driver instance or a driver name. Every
 * public method hands its query and command to ExecuteSQLCommande, which picks Select or Scalar
 * from the request type. It wraps any failure in ITCSQLUtilsException and then releases the query,
 * and the command when asked.
 */
using System;
using System.Data;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.ITCData.GenericDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;

namespace IxdeNia.Sys.ITCData.Utils
{
    public static class ITCSQLUtils
    {
        #region ExecuteSQLCommande
        /// <summary>
        /// Takes ownership of dt: it is freed and the caller's variable is set to null through the
        /// ref in every case, so callers must not use dt afterwards.
        /// </summary>
        private static object ExecuteSQLCommande(ref ITCDataTableQuery dt, ITCManagerDriver managerDriver, IITCSQLCommande commande, bool freeCommande)
        {
            try
            {
                // Select requests return what dt.Select gives. Update, insert, delete and scalar
                // requests all go through dt.Scalar, so the result is a single value rather than a
                // table.
                switch (commande.TypeRequete)
                {
                    case ITCTypeRequete.tr_Select:
                        return dt.Select(commande, managerDriver);

                    case ITCTypeRequete.tr_Update:
                    case ITCTypeRequete.tr_Insert:
                    case ITCTypeRequete.tr_Delete:
                    case ITCTypeRequete.tr_Scalar:
                        return dt.Scalar(managerDriver, commande);

                    default:
                        // Thrown inside the try, so the catch below wraps it again and callers see
                        // it as the inner exception.
                        throw new ITCSQLUtilsException("ExecuteScalar", "Type de requête Inconnue!");
                }
            }
            catch (Exception ex)
            {
                throw new ITCSQLUtilsException("ExecuteScalar", "Erreur lors de l'execution de la requête!", ex);
            }
            finally
            {
                // The command is freed before the query, and this runs whether execution succeeded
                // or threw.
                if (freeCommande)
                {
                    ClassUtils.FreeObject(commande);
                }
                ClassUtils.FreeAndNull<ITCDataTableQuery>(ref dt);
            }
        }
        #endregion
        #region ExecuteScalar
        #region ExecuteScalar avec ManagerDiver
        public static object ExecuteScalar(ITCManagerDriver managerDriver, string commandeText, string connectionString)
        {
            ITCDataTableQuery dt;

            // A reference driver builds the query from the driver's name; otherwise the driver
            // instance itself is passed.
            if (managerDriver.IsRefDriver)
            {
                dt = new ITCDataTableQuery(managerDriver.NameDriver, connectionString, TransactionIsolation.ti_Default);
            }
            else
            {
                dt = new ITCDataTableQuery(managerDriver.Driver, connectionString, TransactionIsolation.ti_Default);
            }

            ITCSQLCommande commande = new ITCSQLCommande(commandeText, CommandType.Text, ITCTypeRequete.tr_Scalar);
            // True because the command was created just above and nothing else holds it.
            return ITCSQLUtils.ExecuteSQLCommande(ref dt, managerDriver, commande, true);
        }
        #endregion
        #region ExecuteScalar avec Driver
        public static object ExecuteScalar(ITCDriver Driver, string commandeText, string connectionString)
        {
            ITCDataTableQuery dt = new ITCDataTableQuery(Driver, connectionString, TransactionIsolation.ti_Default);
            ITCSQLCommande commande = new ITCSQLCommande(commandeText, CommandType.Text, ITCTypeRequete.tr_Scalar);
            // No manager driver exists on this path, so null is passed through to dt.Scalar.
            return ITCSQLUtils.ExecuteSQLCommande(ref dt, null, commande, true);

        }
        #endregion
        #region ExecuteScalar avec NameDriver 
        public static object ExecuteScalar(string NameDriver, string commandeText, string connectionString)
        {
            ITCDataTableQuery dt = new ITCDataTableQuery(NameDriver, connectionString, TransactionIsolation.ti_Default);
            ITCSQLCommande commande = new ITCSQLCommande(commandeText, CommandType.Text, ITCTypeRequete.tr_Scalar);
            return ITCSQLUtils.ExecuteSQLCommande(ref dt, null, commande, true);
        }
        #endregion
        #endregion
        #region SELECT
        #region ExecuteSelect avec driver
        public static DataTable ExecuteSelectCommande(ITCDriver Driver, string connectionString, ITCSelectRequete SelectCommande, bool freeCommande)
        {
            ITCDataTableQuery dt = new ITCDataTableQuery(Driver, connectionString, TransactionIsolation.ti_Default);
            // The cast expects SelectCommande.TypeRequete to be tr_Select so that the Select
            // branch returns a DataTable. With freeCommande false, the caller keeps the request
            // and may run it again.
            return (DataTable)ITCSQLUtils.ExecuteSQLCommande(ref dt, null, SelectCommande, freeCommande); 
        }
        public static DataTable ExecuteSelectCommande(ITCDriver Driver, string connectionString, ITCSelectRequete SelectCommande)
        {
            // This overload frees the request after the run, so callers must not reuse
            // SelectCommande after calling it.
            return ITCSQLUtils.ExecuteSelectCommande(Driver, connectionString, SelectCommande, true);
        }
        #endregion
        #region ExecuteSelect NameDriver
        public static DataTable ExecuteSelectCommande(string NameDriver, string connectionString, ITCSelectRequete SelectCommande, bool freeCommande)
        {
            ITCDataTableQuery dt = new ITCDataTableQuery(NameDriver, connectionString, TransactionIsolation.ti_Default);
            return (DataTable)ITCSQLUtils.ExecuteSQLCommande(ref dt, null, SelectCommande, freeCommande);
        }
        public static DataTable ExecuteSelectCommande(string NameDriver, string connectionString, ITCSelectRequete SelectCommande)
        {
            // This overload also frees the request; pass false to the four-argument form to keep
            // it.
            return ITCSQLUtils.ExecuteSelectCommande(NameDriver, connectionString, SelectCommande, true);
        }
        #endregion
        #endregion
    }
}
