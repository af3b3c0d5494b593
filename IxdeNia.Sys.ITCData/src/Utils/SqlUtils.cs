/*
 * Wraps ADO.NET through an IITCDriver, which creates the connection, parameter and command
 * objects. Each execution helper has a connection overload and a transaction overload; the latter
 * builds the command on the transaction's connection and enlists it. ExecuteNonQuery and
 * ExecuteScalar dispose the command and clear its parameters after running, while ExecuteReader
 * leaves the reader for the caller to close. Only StartTransaction opens a connection, so the
 * others need an open one.
 */
using System;
using System.Data;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.ITCData.Utils.Classes;

namespace IxdeNia.Sys.ITCData.Utils
{
    /// <summary>
    /// Outils ADO.NET : connexions, commandes, paramètres et transactions créés par le driver
    /// </summary>
    public static class SqlUtils
    {
        #region Connexion, paramètres
        /// <summary>
        /// Nouvelle connexion (fermée) du driver sur la chaîne de connexion
        /// </summary>
        public static IDbConnection NewConnection(IITCDriver driver, string connectionString)
        {
            // Fails with the library's own null-argument exception instead of a
            // NullReferenceException on the driver call.
            if (driver == null)
                throw new ITCArgNullException("driver");
            IDbConnection connection = driver.NewConnection();
            // The connection is returned unopened; opening it is left to the caller or to
            // StartTransaction.
            connection.ConnectionString = connectionString;
            return connection;
        }

        /// <summary>
        /// Nouveau paramètre du driver; size -1 laisse la taille au fournisseur, une valeur null
        /// est passée en DBNull
        /// </summary>
        public static IDbDataParameter NewDataParameter(IITCDriver driver, string sourceColumn, string nameParam, DbType dbType, ParameterDirection direction, int size, object value)
        {
            if (driver == null)
                throw new ITCArgNullException("driver");
            IDbDataParameter parameter = driver.NewParameter();
            parameter.ParameterName = nameParam;
            parameter.DbType = dbType;
            parameter.Direction = direction;
            // A null or empty source column leaves the provider's default mapping.
            if (!STRUtils.IsNullOrEmpty(sourceColumn))
                parameter.SourceColumn = sourceColumn;
            // -1 marks no size: a call with 50 sets Size to 50, while one with -1 leaves it unset.
            if (size != -1)
                parameter.Size = size;
            // Providers take DBNull.Value, not null, as the SQL NULL value.
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }
        #endregion

        #region Transactions
        /// <summary>
        /// Ouvre la connexion si besoin et démarre une transaction au niveau d'isolation demandé
        /// </summary>
        public static IDbTransaction StartTransaction(IDbConnection connection, TransactionIsolation isolation)
        {
            // Any state other than Open triggers Open; the connection stays open after commit or
            // rollback, for the caller to close.
            if (connection.State != ConnectionState.Open)
                connection.Open();
            // Each TransactionIsolation member maps to the IsolationLevel of the same meaning; any
            // other value starts the provider's default level.
            switch (isolation)
            {
                case TransactionIsolation.ti_Chaos:
                    return connection.BeginTransaction(IsolationLevel.Chaos);
                case TransactionIsolation.ti_ReadCommitted:
                    return connection.BeginTransaction(IsolationLevel.ReadCommitted);
                case TransactionIsolation.ti_ReadUncommitted:
                    return connection.BeginTransaction(IsolationLevel.ReadUncommitted);
                case TransactionIsolation.ti_RepeatableRead:
                    return connection.BeginTransaction(IsolationLevel.RepeatableRead);
                case TransactionIsolation.ti_Serializable:
                    return connection.BeginTransaction(IsolationLevel.Serializable);
                case TransactionIsolation.ti_Snapshot:
                    return connection.BeginTransaction(IsolationLevel.Snapshot);
                case TransactionIsolation.ti_Unspecified:
                    return connection.BeginTransaction(IsolationLevel.Unspecified);
                default:
                    return connection.BeginTransaction();
            }
        }

        public static void Commit(IDbTransaction transaction)
        {
            // Neither Commit nor RollBack disposes the transaction or closes its connection.
            transaction.Commit();
        }

        public static void RollBack(IDbTransaction transaction)
        {
            transaction.Rollback();
        }
        #endregion

        #region Exécution
        /// <summary>
        /// Commande du driver sur la connexion
        /// </summary>
        public static IDbCommand NewCommand(IITCDriver driver, IDbConnection connection, CommandType commandType, string commandText, IDbDataParameter[] parametres)
        {
            // The driver supplies the provider's command type; parameters are added in array
            // order, and a null array adds none.
            IDbCommand command = driver.NewCommand();
            command.Connection = connection;
            command.CommandType = commandType;
            command.CommandText = commandText;
            if (parametres != null)
                foreach (IDbDataParameter parametre in parametres)
                    command.Parameters.Add(parametre);
            return command;
        }

        /// <summary>
        /// Commande du driver dans la transaction
        /// </summary>
        public static IDbCommand NewCommand(IITCDriver driver, IDbTransaction transaction, CommandType commandType, string commandText, IDbDataParameter[] parametres)
        {
            // Takes the connection from the transaction, so the command and the transaction always
            // share one connection.
            IDbCommand command = NewCommand(driver, transaction.Connection, commandType, commandText, parametres);
            command.Transaction = transaction;
            return command;
        }

        public static IDataReader ExecuteReader(IITCDriver driver, IDbConnection connection, CommandType commandType, string commandText, IDbDataParameter[] parametres)
        {
            // The command built here is not disposed; the returned reader must be closed by the
            // caller.
            return ExecuteReader(NewCommand(driver, connection, commandType, commandText, parametres));
        }

        public static IDataReader ExecuteReader(IITCDriver driver, IDbTransaction transaction, CommandType commandType, string commandText, IDbDataParameter[] parametres)
        {
            return ExecuteReader(NewCommand(driver, transaction, commandType, commandText, parametres));
        }

        public static int ExecuteNonQuery(IITCDriver driver, IDbConnection connection, CommandType commandType, string commandText, IDbDataParameter[] parametres)
        {
            return ExecuteNonQuery(NewCommand(driver, connection, commandType, commandText, parametres));
        }

        public static int ExecuteNonQuery(IITCDriver driver, IDbTransaction transaction, CommandType commandType, string commandText, IDbDataParameter[] parametres)
        {
            return ExecuteNonQuery(NewCommand(driver, transaction, commandType, commandText, parametres));
        }

        public static object ExecuteScalar(IITCDriver driver, IDbConnection connection, CommandType commandType, string commandText, IDbDataParameter[] parametres)
        {
            return ExecuteScalar(NewCommand(driver, connection, commandType, commandText, parametres));
        }

        public static object ExecuteScalar(IITCDriver driver, IDbTransaction transaction, CommandType commandType, string commandText, IDbDataParameter[] parametres)
        {
            return ExecuteScalar(NewCommand(driver, transaction, commandType, commandText, parametres));
        }

        /// <summary>
        /// The parameters are released from the command once run, so that the same parameters can
        /// be put in another command; a stored procedure keeps them until its reader is read, for
        /// its output values.
        /// </summary>
        private static IDataReader ExecuteReader(IDbCommand command)
        {
            // Requires an open connection; clearing comes only after ExecuteReader because the
            // parameters must be in place while it runs.
            IDataReader reader = command.ExecuteReader();
            if (command.CommandType != CommandType.StoredProcedure)
                command.Parameters.Clear();
            return reader;
        }

        private static int ExecuteNonQuery(IDbCommand command)
        {
            // The command is disposed even when execution throws, and the inner finally clears the
            // parameters first, so they can go into another command after a failure too.
            using (command)
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                finally
                {
                    command.Parameters.Clear();
                }
            }
        }

        private static object ExecuteScalar(IDbCommand command)
        {
            using (command)
            {
                try
                {
                    // Returns null when the query yields no rows, and DBNull.Value when the first
                    // cell is NULL.
                    return command.ExecuteScalar();
                }
                finally
                {
                    command.Parameters.Clear();
                }
            }
        }
        #endregion
    }
}
