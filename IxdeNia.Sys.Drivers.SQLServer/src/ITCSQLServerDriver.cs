/*
 * Configures the generic driver for SQL Server by registering the SqlClient ADO.NET types together
 * with DBDialecteSQLServer. It also tells callers that an error manager and a database engine are
 * available and supplies them. The error manager is given as a Type for the caller to instantiate,
 * while the engine is handed out as a new object.
 */
using System;
using System.Data.SqlClient;

using IxdeNia.Sys.ITCData.GenericDrivers;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;

namespace IxdeNia.Sys.Drivers.SQLServer
{
    /// <summary>
    /// classe du driver pour sqlserver
    /// </summary>
    public sealed class ITCSQLServerDriver : ITCDriver
    {
        private Type typeDbErrorManager = typeof(ITCSQLServerErrorManager);

        /// <summary>
        /// constructeur de l'objet
        /// </summary>
        public ITCSQLServerDriver() :
                    base()
        {
            // The seven types are passed as adapter, command, connection, parameter, transaction,
            // reader and dialect, in that order.
            InitialisationDriver(typeof(SqlDataAdapter),
                                typeof(SqlCommand),
                                typeof(SqlConnection),
                                typeof(SqlParameter),
                                typeof(SqlTransaction),
                                typeof(SqlDataReader),
                                typeof(DBDialecteSQLServer));
        }

        /// <summary>
        /// Clone of this driver (an ITCSQLServerDriver, with its error manager and engine)
        /// </summary>
        public override object Clone()
        {
            // The clone is built by running the constructor again, which registers the same types,
            // so no state is copied from this instance.
            return new ITCSQLServerDriver();
        }

        public override bool DbErrorManagerIsAvailable
        {
            get { return true; }
        }

        public override Type TypeDbErrorManager()
        {
            return typeDbErrorManager;
        }

        public override bool DataBaseEngineIsAvailable
        {
            get { return true; }
        }

        public override IDataBaseEngine NewDataBaseEngine()
        {
            // Each call returns a fresh engine whose Manager is not set; it must be assigned
            // before the parameterless Shrink, Repair or Verify are used.
            return new SqlDataBaseEngine();
        }
    }
}
