/*
 * Runs SQL commands and collects the rows of a select or stored procedure into one DataTable held
 * in the fluxDatas field. Each public execution method opens the connection for the command's
 * TypeRequete with DemarrageConnection, runs the command through a base method, and calls
 * FinConnection in a finally block whether or not it failed. BeforeExecute prepares the table
 * before a command runs, creating it on first use or renaming and emptying it after that, and
 * ReadValues loads the reader into it. If Select or ExecStoredProcedure fails, the table is freed
 * and set to null, so the next call builds a new one. The explicit interface members forward to
 * the public ones.
 */
using System;
using System.Data;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.Query
{
    
    /// <summary>
    /// Requête renvoyant ses résultats dans une DataTable.
    /// </summary>
    [CLSCompliant(false)]
    public class ITCDataTableQuery : ITCBaseQuery, Interfaces.IITCDatasQuery
    {

        /// <summary>
        /// Overridable factory for the result table. It is called only from BeforeExecute, and only
        /// when no table exists yet.
        /// </summary>
        protected internal virtual DataTable NewFluxData(string in_TableName)
        {
            return new DataTable(in_TableName);
        }

        /// <summary>
        /// Appeller avant l'exécution d'un requête.
        /// </summary>
        protected override void BeforeExecute(ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            if (FluxDatas == null)
            {
                // First run: the table takes its name from the command's TableName.
                fluxDatas = NewFluxData(commande.TableName);
            }
            else
            {
                // Reuse: only the rows are cleared. Columns loaded by an earlier command stay in
                // place, and the name switches to the new command's table.
                FluxDatas.TableName = commande.TableName;
                FluxDatas.Rows.Clear();
            }
        }

        /// <summary>
        /// Depends on BeforeExecute having run first, so that fluxDatas is not null when the reader
        /// is loaded.
        /// </summary>
        protected override void ReadValues(IDataReader reader)
        {
            fluxDatas.Load(reader);
        }

        /// <summary>
        /// When true, ExpliciteDispose frees the table. A subclass can return false to keep
        /// FluxDatas usable after disposal.
        /// </summary>
        protected virtual bool IsFreeData
        {
            get { return true; }
        }

        public DataTable ExecStoredProcedure(IITCMapStoredProcedure mapSP, ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            // Passes a null manager through to DemarrageConnection and the execution call.
            return ExecStoredProcedure(mapSP, commande, null);
        }

        public DataTable ExecStoredProcedure(IITCMapStoredProcedure mapSP, ExpertSQL.Interfaces.IITCSQLCommande commande, ManagerDrivers.ITCManagerDriver manager)
        {
            try
            {
                // Any exception from here on frees the table and is rethrown wrapped, with the
                // message "ExecStoredProcedure " followed by the command text. The connection is
                // closed in every case.
                DemarrageConnection(manager, commande.TypeRequete);
                ExcuteStoredProcedure(mapSP, manager, commande, null);
                return this.FluxDatas;
            }
            catch (Exception e)
            {
                ClassUtils.FreeAndNull(ref fluxDatas);
                throw new DataTableQueryExecStoredProcedureException(String.Concat("ExecStoredProcedure ", commande.CommandText), e);
            }
            finally
            {
                FinConnection();
            }
        }

        /// <summary>
        /// Returns the count from ExecuteNonQuery. There is no catch, so exceptions reach the
        /// caller unwrapped and the current table is left as it was.
        /// </summary>
        public virtual int NonQuery(ManagerDrivers.ITCManagerDriver manager, ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            try
            {
                DemarrageConnection(manager, commande.TypeRequete);
                return ExecuteNonQuery(manager, commande, null);
            }
            finally
            {
                FinConnection();
            }
        }

        public int NonQuery(ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            return NonQuery(null, commande);
        }

        /// <summary>
        /// Same pattern as NonQuery: the result comes straight from ExecuteScalarCommande, and the
        /// table is not touched.
        /// </summary>
        public virtual object Scalar(ManagerDrivers.ITCManagerDriver manager, ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            try
            {
                DemarrageConnection(manager, commande.TypeRequete);
                return ExecuteScalarCommande(manager, commande, null);
            }
            finally
            {
                FinConnection();
            }
        }

        public object Scalar(ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            return Scalar(null, commande);
        }

        public DataTable Select(ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            return Select(commande, null);
        }

        public virtual DataTable Select(ExpertSQL.Interfaces.IITCSQLCommande commande, ManagerDrivers.ITCManagerDriver manager)
        {
            try
            {
                DemarrageConnection(manager, commande.TypeRequete);
                this.ExecuteSelectCommande(manager, commande, null);
                return this.FluxDatas;
            }
            catch (Exception)
            {
                // Unlike ExecStoredProcedure, the original exception is rethrown with its stack
                // trace after the table is released.
                ClassUtils.FreeAndNull(ref fluxDatas);
                throw;
            }
            finally
            {
                FinConnection();
            }
        }

        protected override bool StartingTransaction(Data.ExpertSQL.ITCTypeRequete typeReq)
        {
            // A transaction starts only if the base allows it and StartedTransaction has been set.
            // The flag defaults to false, so nothing starts unless a caller sets it.
            return base.StartingTransaction(typeReq) && this.startedTransaction;
        }

        protected override void ExpliciteDispose()
        {
            // The base is disposed first. The table is released afterwards, and only when
            // IsFreeData allows it.
            base.ExpliciteDispose();
            if (this.IsFreeData)
            {
                FreeAndNull_FluxData();
            }
        }

        protected void FreeAndNull_FluxData()
        {
            ClassUtils.FreeAndNull(ref fluxDatas);
        }


        #region Propriété
        /// <summary>
        /// No mapped root class: results stay as plain rows and are not written into objects.
        /// </summary>
        public override Data.Classes.ITCMapClasse RootMap
        {
            get { return null; }
        }

        /// <summary>
        /// Set only by the constructors and exposed read-only through IsolationTransaction.
        /// </summary>
        private ITCData.Utils.Classes.TransactionIsolation isolation;
        
        
        /// <summary>
        /// Flux de données renvoyée par l'exécution de l'opération non connecté.
        /// </summary>
        private DataTable fluxDatas;

        private bool startedTransaction;

        public bool StartedTransaction
        {
            get { return startedTransaction; }
            set { startedTransaction = value; }
        }

        public DataTable FluxDatas
        {
            get { return fluxDatas; }
        }

        /// <summary>
        /// Returns 0 when there is no table, for example before the first select or after a failed
        /// one.
        /// </summary>
        public int RowsCount
        {
            get
            {
                if (this.FluxDatas != null)
                {
                    return this.FluxDatas.Rows.Count;
                }
                return 0;
            }
        }

        #endregion

        public override ITCData.Utils.Classes.TransactionIsolation IsolationTransaction
        {
            get
            {
                return isolation;
            }
        }


        /// <summary>
		/// Crée une instance de la classe ITCDataTableQuery
		/// </summary>
		public ITCDataTableQuery(ITCData.Utils.Classes.TransactionIsolation Isolation)
            : base()
		{
            // Every other constructor chains here, so isolation is set before any Configuration
            // call runs.
            this.isolation = Isolation;
        }

        /// <summary>
		/// Crée une instance de la classe ITCDataTableQuery
		/// </summary>
		public ITCDataTableQuery() 
            : this(ITCData.Utils.Classes.TransactionIsolation.ti_Default)
		{ }
        

        /// <summary>
        /// Créer une instanciation de la classe courante à partir d'une classe portant des configuration sur la session.
        /// </summary>
        /// <param name="ConfWithAttribute">Classe portant des attirbuts de configuration pour la session.</param>
        public ITCDataTableQuery(Type ConfWithAttribute, ITCData.Utils.Classes.TransactionIsolation isolation)
            : this(isolation)
        {
            // Reads the session settings from the attributes carried by the given type.
            this.Configuration(ConfWithAttribute);
        }

        /// <summary>
		/// Créer une instanciation de la classe courante avec la définition du driver et de la portée de la session.
		/// </summary>
		/// <param name="driver">Driver à utilisé pour accéder à la base de données.</param>
		/// <param name="connectionString">Chaîne de connexion à la base de données.</param>
		/// <param name="isolation">Niveau d'isolation de la transaction.</param>
        public ITCDataTableQuery(GenericDrivers.Interfaces.IITCDriver driver, string connectionString, ITCData.Utils.Classes.TransactionIsolation isolation)
			: this(isolation)
		{
			// Configures the session with the driver instance and the connection string.
			this.Configuration(driver, connectionString);
		}


        /// <summary>
		/// Créer une instanciation de la classe courante avec la définition du nom du driver et de la portée de la session.
		/// </summary>
		/// <param name="nameDriver">Nom du driver à utilisé pour accéder à la base de données.</param>
		/// <param name="connectionString">Chaîne de connexion à la base de données.</param>
		/// <param name="isolation">Niveau d'isolation de la transaction.</param>
        public ITCDataTableQuery(string nameDriver, string connectionString, ITCData.Utils.Classes.TransactionIsolation isolation)
            : this(isolation)
		{
            // Same as the driver constructor, but the driver is looked up by its name.
            this.Configuration(nameDriver, connectionString);
		}

        int IxdeNia.Sys.ITCData.Data.Query.Interfaces.IITCDatasQuery.RowsCount
        {
            get { return this.RowsCount; }
        }

        System.Data.DataTable IxdeNia.Sys.ITCData.Data.Query.Interfaces.IITCDatasQuery.FluxDatas
        {
            get { return this.FluxDatas; }
        }

        /// <summary>
        /// Reads and writes the same field as the public StartedTransaction, so both paths stay in
        /// step.
        /// </summary>
        bool IxdeNia.Sys.ITCData.Data.Query.Interfaces.IITCDatasQuery.StartedTransaction
        {
            get
            {
                return startedTransaction;
            }
            set
            {
                startedTransaction = value;
            }
        }

        object IxdeNia.Sys.ITCData.Data.Query.Interfaces.IITCDatasQuery.Scalar(IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver manager, ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            return this.Scalar(manager, commande);
        }

        System.Data.DataTable IxdeNia.Sys.ITCData.Data.Query.Interfaces.IITCDatasQuery.Select(ExpertSQL.Interfaces.IITCSQLCommande commande, ManagerDrivers.ITCManagerDriver manager)
        {
            return this.Select(commande, manager);
        }

        ManagerDrivers.ITCManagerDriver Query.Interfaces.IITCQuery.ManagerDriver
        {
            get { return this.ManagerDriver; }
        }

        IxdeNia.Sys.ITCData.Utils.Classes.TransactionIsolation IxdeNia.Sys.ITCData.Data.Query.Interfaces.IITCQuery.IsolationTransaction
        {
            get
            {
                return this.IsolationTransaction;
            }
        }


        void Query.Interfaces.IITCServiceQuery.Configuration(string driverName, string connectionString)
        {
            this.Configuration(driverName, connectionString);
        }

        void Query.Interfaces.IITCServiceQuery.Configuration(Type ConfWithAttribute)
        {
            this.Configuration(ConfWithAttribute);
        }

        void Query.Interfaces.IITCServiceQuery.Configuration(GenericDrivers.Interfaces.IITCDriver driver, string connectionString)
        {
            this.Configuration(driver, connectionString);
        }
    }
}
