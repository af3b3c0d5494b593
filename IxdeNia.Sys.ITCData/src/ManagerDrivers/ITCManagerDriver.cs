/*
 * Holds one database connection, its optional transaction and the driver that creates both, and
 * runs SQL commands through them. Commands go through the Inner helpers, which open the connection
 * when needed and pass the transaction when one is started. A commit or rollback frees the
 * transaction and closes the connection again. A failure in an instance Execute method puts the
 * manager into a lasting error state through InternalClose. The static Execute methods send
 * failures through a process-wide handler, read once from configuration, which may wrap the
 * exception before it is thrown. The dialect and the error manager are created from the driver on
 * first use.
 */
namespace IxdeNia.Sys.ITCData.ManagerDrivers
{
    using System;
    using System.Data;

    using Interfaces;
    using Utils;
    using Utils.Classes;
    using GenericDrivers.RegisterDriver;
    using RegisterClasse;
    using RegisterClasse.Classes;
    using GenericDrivers.Interfaces;
    using Sys.Utils;
    ///<summary>
    /// Classe utilisé pour stocker une connection, une transaction et un provider
    /// implicitement un rowdataReader,dataAdapter uniquement valide avec ADO
    ///</summary>
    public sealed class ITCManagerDriver : ITCObject, Data.IITCDBContextFactory, ICloneable, IITCManagerDriver
    {
        /// <summary>
        /// Becomes true only in InternalClose, and nothing shown sets it back. While it is true,
        /// Open, StartTransaction and Commit throw, and Close and RollBack return without acting.
        /// </summary>
        private bool isError;
        /// <summary>
        /// The exception recorded when the manager first went into error. Later failures change
        /// errorTag but not this field.
        /// </summary>
        private Exception error;
        private bool isRefDriver;
        /// <summary>
        /// Null means no transaction; TransactionStarted tests exactly this.
        /// </summary>
        private IDbTransaction transaction;
        /// <summary>
        /// The registry name for managers built by name, or cst_NoRefDriver for managers built from
        /// a driver object.
        /// </summary>
        private string nameDriver;
        private IITCDriver driver;
        private IDbConnection connection;
        private TransactionIsolation isolation;
        private string strConnectionString = string.Empty;

        private object tag;
        #region DBContext

        /// <summary>
        /// Crée un Contexte à partir d'une Map
        /// </summary>
        public Data.IITCDBContext NewDBContext(object sender, IITCManagerDriver managerDriver, Data.GMap.Interfaces.IITCMapClasse map, Data.ExpertSQL.Interfaces.IITCSQLCommande sqlCommand, object dataObject)
        {
            // Fills in only what the caller passes. DoErrorGlobalDBErrorHandler passes null for
            // the sender, the map and the data object.
            return new Data._ITCDBContext()
            {
                Sender = sender,
                ManagerDriver = managerDriver,
                Map = map,
                SqlCommand = sqlCommand,
                DataObject = dataObject
            };
        }

        /// <summary>
        /// Crée un Contexte 
        /// </summary>
        public Data.IITCDBContext NewDBContext(IITCManagerDriver managerDriver, Data.ExpertSQL.Interfaces.IITCSQLCommande SqlCommand, object DataObject)
        {
            #region CheckArgument
            throw new ITCNotImplementedException("NewDBContext");
            #endregion
        }
        #endregion

        #region ExecuteReader,ExecuteNonQuery,ExecuteScalar
        ///<summary>
        /// Exécute une commande SQL et retourne un datareader
        ///</summary>
        ///<param name="commande">Commande à exécuter</param>
        [Obsolete("Static method")]
        public IDataReader ExecuteReader(Data.ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            try
            {
                // Runs in the transaction when one is started, otherwise on the connection.
                return InnerExecuteReader(this, commande);
            }
            catch (Exception e)
            {
                // If the manager was already in error, InternalClose only updates errorTag and
                // keeps the older exception, so the exception thrown next may be that earlier
                // failure rather than e.
                InternalClose(true, e, null);
                throw error;
            }
        }

        ///<summary>
        /// Exécute une commande SQL qui ne remmet pas un datareader(Insert, update, delete)
        ///</summary>
        ///<param name="commande">Commande à exécuter</param>
        [Obsolete("Static method")]
        public int ExecuteNonQuery(Data.ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            try
            {
                return InnerExecuteNonQuery(this, commande);
            }
            catch (Exception e)
            {
                // Same failure path as ExecuteReader: the transaction is rolled back or the
                // connection closed, and the manager then stays in error.
                InternalClose(true, e, null);
                throw error;
            }

        }
        /// <summary>
        /// Exécute une commande SQL scalaire (dans la transaction si elle est démarrée)
        /// </summary>
        [Obsolete("Static method")]
        public object ExecuteScalar(Data.ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            try
            {
                // Unlike the Inner helpers, this method does not open the connection, so the
                // caller opens it or starts a transaction first.
                if (TransactionStarted)
                {
                    return SqlUtils.ExecuteScalar(driver, Transaction, commande.Commande, commande.CommandText, commande.Parametres.ArrayParametre());
                }
                else
                {
                    return SqlUtils.ExecuteScalar(driver, connection, commande.Commande, commande.CommandText, commande.Parametres.ArrayParametre());
                }
            }
            catch (Exception e)
            {
                InternalClose(true, e, null);
                throw error;
            }
        }
        #endregion

        #region Global SettingDBErrorHandler

        /// <summary>
        /// Built once, when the type is initialised, and shared by every manager. Later changes to
        /// the configuration are not picked up.
        /// </summary>
        private static readonly Data.IITCSettingDBErrorHandler _GlobalSettingDBErrorHandler = init();

        private static Data.IITCSettingDBErrorHandler init()
        {
            // A missing section gives null and no handler. A section of any other type makes the
            // cast fail during type initialisation.
            Data.IITCSettingDBErrorHandlerFactory factory = (Data.IITCSettingDBErrorHandlerFactory)ConfigurationUtils.CurrentConfigManager.GetApplicationSection("SettingDBErrorHandler");
            if (factory != null)
            {
                return factory.GetSettingDBErrorHandler();
            }
            return null;
        }

        /// <summary>
        /// Globale ErrorHandler Provider
        /// </summary>
        public static Data.IITCSettingDBErrorHandler GlobalSettingDBErrorHandler
        {
            get
            {
                return _GlobalSettingDBErrorHandler;
            }
        }
        #endregion

        #region Methods STATIC
        /// <summary>
        /// A started transaction must be passed to the command, so transaction state decides
        /// whether the transaction or the bare connection is used. A manager not yet opened (a new
        /// one, say) is opened here.
        /// </summary>
        private static IDataReader InnerExecuteReader(ITCManagerDriver managerDriver, Data.ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            // Open throws if the manager is in error, so a manager in error cannot run commands
            // through these helpers.
            if (!managerDriver.IsOpen) managerDriver.Open();
            if (managerDriver.TransactionStarted)
            {
                return SqlUtils.ExecuteReader(managerDriver.Driver, managerDriver.Transaction, commande.Commande, commande.CommandText, commande.Parametres.ArrayParametre());
            }
            else
            {
                return SqlUtils.ExecuteReader(managerDriver.Driver, managerDriver.connection, commande.Commande, commande.CommandText, commande.Parametres.ArrayParametre());
            }
        }

        private static object InnerExecuteScalar(ITCManagerDriver managerDriver, Data.ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            if (!managerDriver.IsOpen) managerDriver.Open();
            if (managerDriver.TransactionStarted)
            {
                return SqlUtils.ExecuteScalar(managerDriver.Driver, managerDriver.Transaction, commande.Commande, commande.CommandText, commande.Parametres.ArrayParametre());
            }
            else
            {
                return SqlUtils.ExecuteScalar(managerDriver.Driver, managerDriver.connection, commande.Commande, commande.CommandText, commande.Parametres.ArrayParametre());
            }
        }

        private static int InnerExecuteNonQuery(ITCManagerDriver managerDriver, Data.ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            if (!managerDriver.IsOpen) managerDriver.Open();
            if (managerDriver.TransactionStarted)
            {
                return SqlUtils.ExecuteNonQuery(managerDriver.Driver, managerDriver.Transaction, commande.Commande, commande.CommandText, commande.Parametres.ArrayParametre());
            }
            else
            {
                return SqlUtils.ExecuteNonQuery(managerDriver.Driver, managerDriver.connection, commande.Commande, commande.CommandText, commande.Parametres.ArrayParametre());
            }
        }



        private static bool DoErrorGlobalDBErrorHandler(Exception error, ITCManagerDriver managerDriver, Data.ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            // The using disposes the temporary context even though DoError leaves by an exception.
            using (Data.IITCDBContext dbContext = managerDriver.NewDBContext(null, managerDriver, null, commande, null))
            {
                // Every path through DoError ends in a throw, so this return, and the -1 or null
                // results of the static callers, are not reached by its normal flow.
                return DoError(error, dbContext, _GlobalSettingDBErrorHandler);
            }
        }

        /// <summary>
        /// Always throws. It first puts the manager into error, which rolls back or closes it.
        /// </summary>
        private static void ThrowDBError(Data.IITCDBContext dbContext, Exception error, Type exceptionType)
        {
            Exception err;
            if (exceptionType != null)
            {
                // The replacement exception is built from the original message and the original
                // exception, so handler.ExceptionType must accept those two values.
                err = (Exception)ClassUtils.NewInstance(exceptionType, new object[] { error.Message, error });
            }
            else
            {
                err = error;
            }

            ((ITCManagerDriver)dbContext.ManagerDriver).InternalClose(true, err, null);
            // Throws the manager's recorded error, not err. If the manager was already in error,
            // that is the earlier exception.
            throw ((ITCManagerDriver)dbContext.ManagerDriver).Error;

        }

        private static bool DoError(Exception error, Data.IITCDBContext dbContext, Data.IITCSettingDBErrorHandler settingDBErrorHandler)
        {
            if ((settingDBErrorHandler != null) && settingDBErrorHandler.Enabled)
            {
                using (Data.IITCMappingErrorProviderArgs errArgs = settingDBErrorHandler.NewMappingErrorProviderArgs(error, dbContext))
                {
                    // With DbErrorOnly set, only errors whose arguments report IsDBError reach
                    // ErrorProvider. For example, a failure that is not a database error skips the
                    // provider but is still thrown below.
                    if ((settingDBErrorHandler.DbErrorOnly && errArgs.IsDBError) || (!settingDBErrorHandler.DbErrorOnly))
                    {
                        // A provider must return null. Any other result ends in
                        // ITCNotImplementedException instead of the mapped error.
                        if (settingDBErrorHandler.ErrorProvider.OnErrorDataBase(dbContext.Sender,errArgs)!=null)
                        {
                            throw new ITCNotImplementedException("ErrorProvider result not null");    
                        }                            
                    }
                    // The error is thrown whether or not the provider ran, wrapped in
                    // ExceptionType when one is set. It is thrown inside the using, so errArgs is
                    // disposed as it propagates.
                    ThrowDBError(dbContext, error, settingDBErrorHandler.ExceptionType);
                }
            }
            else
            {
                // No handler, or a disabled one: the original exception is thrown unwrapped after
                // the manager goes into error.
                ThrowDBError(dbContext, error, null);

            }
            return false;
        }

        #endregion

        #region ExecuteNonQuery, ExecuteReader, ExecuteScalar (Static)

        #region ExecuteNonQuery (Static)
        ///<summary>
        /// Execute une commande SQL returns the number of rows affected.
        ///</summary>
        ///<param name="managerDriver">Valid ManagerICLBDriver</param>
        ///<param name="commande">Commande à exécuter</param>
        public static int ExecuteNonQuery(ITCManagerDriver managerDriver, Data.ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            try
            {
                
                return InnerExecuteNonQuery(managerDriver, commande);

            }
            catch (Exception e)
            {
                // The handler call always throws, so the caller sees an exception and the manager
                // is left in error.
                DoErrorGlobalDBErrorHandler(e,managerDriver,commande);
                return -1;
            }
        }
        #endregion

        #region ExecuteReader(Static)
        ///<summary>
        ///Execute une commande SQL qui remet un datareader (dans la transaction si elle est démarrée)
        ///</summary>
        ///<param name="managerDriver">Valid ManagerICLBDriver</param>
        ///<param name="commande">Commande à exécuter</param>
        public static IDataReader ExecuteReader(ITCManagerDriver managerDriver, Data.ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            try
            {
                return InnerExecuteReader(managerDriver, commande);
            }
            catch (Exception e)
            {
                // Stored procedures skip the global handler: the exception is rethrown as it is,
                // without rolling back, closing or marking the manager as in error.
                if (commande.TypeRequete != Data.ExpertSQL.ITCTypeRequete.tr_StoredProcedure)
                {
                    DoErrorGlobalDBErrorHandler(e, managerDriver, commande);
                    return null;
                }
                else
                {
                    //Dans le cas des procédures stockées on lève l'exception 
                    //pour la mettre en valeurs de sorties
                    throw e;
                }
            }
        }
        #endregion

        #region ExecuteScalar(Static)
        /// <summary>
        /// Exécute une commande SQL scalaire
        /// </summary>
        public static object ExecuteScalar(ITCManagerDriver managerDriver, Data.ExpertSQL.Interfaces.IITCSQLCommande commande)
        {
            try
            {
                return InnerExecuteScalar(managerDriver, commande);
            }
            catch (Exception e)
            {
                // As with the other static methods, the handler throws, so a failed scalar gives
                // an exception, not null.
                DoErrorGlobalDBErrorHandler(e, managerDriver, commande);
                return null;
            }
        }
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Tag attaché par l'utilisateur - Stockage d'un objet utilisateur à une connection CLient/Serveur
        /// </summary>
        public object Tag
        {
            get
            {
                return tag;
            }
            set
            {
                #region CheckArgs
                // Tag can be set only once, and only to a non-null value. A second assignment
                // throws even if the value is the same.
                if (value == null)
                    throw new ITCArgNullException("Tag");

                if (tag != null)
                    throw new ITCArgumentException("Tag is not null (readonly) : " + tag.GetType().FullName);
                #endregion
                tag = value;
            }
        }
        #region ErrorTag

        /// <summary>
        /// Set by InternalClose on every error report, including reports made while the manager is
        /// already in error, so it holds the latest tag.
        /// </summary>
        private object errorTag;
        /// <summary>
        /// Tag attaché par l'Application en cas d'erreur
        /// </summary>
        public object ErrorTag
        {
            get
            {
                return errorTag;
            }
        }
        #endregion

        #region Transaction
        /// <summary>
        /// Transaction Courante
        /// </summary>
        internal IDbTransaction Transaction
        {
            get
            {
                return transaction;
            }
        }
        #endregion

        #region Error
        /// <summary>
        /// Erreur de la connection
        /// </summary>
        public Exception Error
        {
            get
            {
                return error;
            }
        }

        /// <summary>
        /// Indique si le ManagerDriver est en erreur
        /// </summary>
        public bool IsError
        {
            get
            {
                return isError;
            }
        }


        #endregion

        #region DbErrorManager

        /// <summary>
        /// If available an DbErrorManager is created with FirstTime access.
        /// </summary>
        public bool DbErrorManagerIsAvailable
        {
            get
            {
                return driver.DbErrorManagerIsAvailable;
            }
        }
        
        private GenericDrivers.Interfaces.IITCDbErrorManager dbErrorManager;
        /// <summary>
        /// Init the dbErrorManager for the driver.
        /// Returns dbErrorManager if is available -null in not
        /// </summary>   
        public GenericDrivers.Interfaces.IITCDbErrorManager DbErrorManager
        {
            get
            {
                // Created on first access, and only if the driver reports one available. Otherwise
                // null is returned and later calls check again.
                if (driver.DbErrorManagerIsAvailable && (dbErrorManager == null))
                {
                    dbErrorManager = driver.NewDbErrorManager();
                }
                return dbErrorManager;
            }
        }
        #endregion

        #region DBDialecte
        /// <summary>
        /// DBDialect managé par le ManagerDriver
        /// </summary>        
        private GenericDrivers.Interfaces.IITCDBDialecte _DBDialecte;
        /// <summary>
        /// Init the dbdialecte for the driver.
        /// Returns dbdialecte
        /// </summary>
        public GenericDrivers.Interfaces.IITCDBDialecte DBDialecte
        {
            get
            {
                // Created on first use by NewDataParameter or by a caller, then reused until
                // Dispose releases it.
                if (_DBDialecte == null)
                {
                    _DBDialecte = driver.NewDBDialecte();
                }
                return _DBDialecte;
            }
        }

        #endregion



        /// <summary>
        /// Isolation de la transaction courante
        /// </summary>
        public TransactionIsolation Isolation
        {
            get
            {
                return isolation;
            }
        }

        /// <summary>
        /// Indique que le driver en cours est une référence à un RegisterDriver
        /// </summary>
        public bool IsRefDriver
        {
            get
            {
                return isRefDriver;
            }
        }

        /// <summary>
        /// Qui vaut true si la connection est ouverte
        /// </summary>
        public bool IsOpen
        {
            get
            {
                // True only for the exact Open state. Connecting, executing or broken connections
                // count as not open.
                return connection.State == ConnectionState.Open;
            }
        }

        /// <summary>
        /// Qui vaut true si une transaction a été commencée
        /// </summary>
        public bool TransactionStarted
        {
            get
            {
                return transaction != null;
            }
        }

        /// <summary>
        /// Le nom du driver
        /// </summary>
        public string NameDriver
        {
            get
            {
                return nameDriver;
            }
        }



        /// <summary>
        /// Chaine de connection
        /// </summary>
        public string StrConnectionString
        {
            get
            {
                return strConnectionString;
            }
            set
            {
                this.strConnectionString = value;
            }
        }


        /// <summary>
        /// Le driver associé
        /// </summary>
        public IITCDriver Driver
        {
            get
            {
                return driver;
            }
        }
        #endregion

        #region Overrides
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // The dialect is released first. A transaction left running is rolled back,
                    // and a connection left open is closed, before the connection itself is freed.
                    if (_DBDialecte != null)
                    {
                        _DBDialecte.Dispose();
                        _DBDialecte = null;
                    }

                    if (this.TransactionStarted)
                    {
                        // Rollback also closes the connection, which is why only one of these two
                        // branches is needed.
                        Transaction_RollBack();
                        ITCDiagnostics.TraceHelper.SetTrace("La transaction pour la connection du driver : " + this.NameDriver + " n'a pas été stoppé (RollBack par défaut)!", "ManagerDriver");
                    }
                    else if (this.IsOpen)
                    {
                        Close();
                        ITCDiagnostics.TraceHelper.SetTrace("La connection n'a pas été fermée pour le driver : " + this.NameDriver, "ManagerDriver");
                    }
                    ClassUtils.FreeObject(connection);
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Methods

        private void NewTransactionAndStart()
        {
            // Uses the isolation fixed at construction. Every transaction on this manager shares
            // it.
            transaction = SqlUtils.StartTransaction(connection, Isolation);
            // Asks the runtime not to finalise the transaction. It is released explicitly by
            // FreeTransaction.
            GC.SuppressFinalize(transaction);
        }

        private void FreeTransaction()
        {
            // The field is cleared after release, so TransactionStarted becomes false and a new
            // transaction may start.
            ClassUtils.FreeObject(transaction);
            transaction = null;
        }

        private ITCInfosDriver CheckInfosDriver(string nameref)
        {
            // The lookup reads the field nameDriver, not nameref. InitialisationDriver assigns the
            // field just before calling, so the two match.
            ITCInfosClass infosClass = ITCRegisterClass.GetRefClass(nameDriver);
            // A registered entry that is not an ITCInfosDriver is refused with an exception naming
            // the reference.
            if (ClassUtils.ClassIs(typeof(ITCInfosDriver), infosClass))
            {
                return (ITCInfosDriver)infosClass;
            }
            throw new ITCManagerDriverException(string.Format("La référence {0} ne correspond pas à un ITCInfosDriver ou ITCInfosStringDriver!", nameref));
        }

        private void InitialisationDriver(string nameDriver)
        {
            // Assigned before validation, so the field holds the bad name even when the check
            // below throws.
            this.nameDriver = nameDriver;
            #region CheckNameArg
            if (STRUtils.IsNullOrEmpty(nameDriver))
            {
                throw new ITCManagerDriverException("Nom du driver obligatoire");
            }
            #endregion

            driver = CheckInfosDriver(nameDriver).Driver;
            isRefDriver = true;

        }

        private void InitConnection(IITCDriver driver, string connectionString, TransactionIsolation isolation)
        {
            this.isolation = isolation;
            this.strConnectionString = connectionString;
            // The connection is created here and then closed, so a new manager always starts
            // closed and the first command opens it.
            this.connection = SqlUtils.NewConnection(driver, connectionString);
            connection.Close();
            // The connection is excluded from finalisation. Dispose releases it through
            // ClassUtils.FreeObject.
            GC.SuppressFinalize(connection);
        }
        #endregion

        #region IManagerDriver Members
        /// <summary>
        /// Retourne un IDbDataParameter optimisée pour le driver
        /// </summary>	
        public IDbDataParameter NewDataParameter(string nameParam, DbType dbType, Object value)
        {
            // The bare name goes through the dialect's FormatNameParam, so callers pass names
            // without a provider prefix. Size -1 and direction Input are fixed.
            return SqlUtils.NewDataParameter(driver, string.Empty, DBDialecte.FormatNameParam(nameParam), dbType, ParameterDirection.Input, -1, value);
        }

        /// <summary>
        /// Retourne un IDbDataParameter optimisée pour le driver
        /// </summary>	
        public IDbDataParameter NewDataParameter(string nameParam, Object value)
        {
            // value must not be null, because its runtime type chooses the DbType.
            return SqlUtils.NewDataParameter(driver, string.Empty, DBDialecte.FormatNameParam(nameParam), TypeUtils.DefineDbType(value.GetType()), ParameterDirection.Input, -1, value);
        }

        /// <summary>
        /// Retourne un IDbDataParameter optimisée pour le driver
        /// </summary>	
        [Obsolete("Ne pas utiliser!", true)]
        public IDbDataParameter NewDataParameter(string sourceColum, string nameParam, DbType dbType, ParameterDirection direction, int size, Object value)
        {
            return SqlUtils.NewDataParameter(driver, sourceColum, DBDialecte.FormatNameParam(nameParam), dbType, direction, size, value);
        }

        /// <summary>
        /// Retourne un IDbDataParameter optimisée pour le driver
        /// </summary>	
        public IDbDataParameter NewDataParameter(string sourceColum, string nameParam, DbType dbType, ParameterDirection direction, Object value)
        {
            return SqlUtils.NewDataParameter(driver, sourceColum, DBDialecte.FormatNameParam(nameParam), dbType, direction, -1, value);
        }




        #endregion
        #region Methodes
        /// <summary>
        /// Ferme la connection en cours
        /// </summary>
        /// <exception cref="ITCManagerDriverException"></exception>
        public bool Close()
        {
            #region CheckEtat
            // In the error state the connection was already closed by InternalClose, so false is
            // returned and nothing is touched.
            if (isError)
                return false;
            #endregion

            #region WorkCloseCall
            // Closing twice throws, because any state other than Open is treated as already
            // closed.
            if (connection.State == ConnectionState.Open)
            {
                connection.Close();
                return true;
            }
            else
            {
                throw new ITCManagerDriverException("La Connection est déjà fermée");
            }
            #endregion
        }

        /// <summary>
        /// Ouvre la Connection en cours
        /// </summary>
        /// <exception cref="ITCManagerDriverException"></exception>
        public bool Open()
        {
            #region CheckArguments
            if (isError)
                throw new ITCManagerDriverException("IS ERROR!");
            #endregion
            #region WorkOpen
            // Only Closed and Broken are reopened. For example, a connection in the Open or
            // Connecting state falls to default and throws.
            switch (connection.State)
            {
                case ConnectionState.Broken:
                case ConnectionState.Closed:
                    connection.Open();
                    return true;
                default:
                    throw new ITCManagerDriverException("La connection est déjà ouverte");

            }
            #endregion
        }

        ///<summary>
        ///Démarre une transaction explicite</summary>
        /// <exception cref="ITCManagerDriverException"></exception>
        public void StartTransaction()
        {
            #region CheckArguments
            if (isError)
                throw new ITCManagerDriverException("IS ERROR!");

            #endregion

            if (!TransactionStarted)
            {
                // Opens only from Closed. The transaction then starts on whatever connection state
                // results.
                if (connection.State == ConnectionState.Closed)
                    Open();
                NewTransactionAndStart();
            }
            else
            {
                throw new ITCManagerDriverException("Transaction déjà démarrée!!");
            }
        }

        ///<summary>
        ///Renvoie la transaction courante</summary>
        /// <exception cref="ITCManagerDriverException"></exception>
        public void Transaction_RollBack()
        {
            #region CheckEtat
            if (isError)
                return;
            #endregion
            if (TransactionStarted)
            {
                // Rollback, release and close happen in that order. After a rollback the
                // connection is closed and the next command reopens it.
                SqlUtils.RollBack(transaction);
                FreeTransaction();
                Close();
            }
            else
            {
                throw new ITCManagerDriverException("Aucune Transaction en cours!");
            }
        }

        ///<summary>
        ///Commit la transaction courante</summary>
        /// <exception cref="ITCManagerDriverException"></exception>
        public void Transaction_Commit()
        {
            #region CheckEtat
            if (isError)
                throw new ITCManagerDriverException("IS ERROR!");
            #endregion
            if (TransactionStarted)
            {
                // Like rollback, a commit ends with the connection closed, so each transaction
                // spans one open of the connection.
                SqlUtils.Commit(transaction);
                FreeTransaction();
                Close();
            }
            else
            {
                throw new ITCManagerDriverException("Transaction non démarrée!!");
            }
        }
        #endregion
        #region Cloneable Members

        /// <summary>
        /// Retourne un clone de l'objet driver
        /// </summary>
        /// <exception cref="ITCManagerDriverException">Si c'est un driver référencé retourne une Référence</exception>
        /// <exception cref="InvalidCastException">Si le driver n'implement pas le ICloneable</exception>
        public object Clone()
        {
            // Managers built by name are rebuilt from the registry. Others clone the driver
            // itself, which throws InvalidCastException if the driver is not ICloneable. The clone
            // has its own closed connection and none of the transaction, tag or error state.
            if (IsRefDriver)
                return new ITCManagerDriver(NameDriver, StrConnectionString, Isolation);
            else
                return new ITCManagerDriver((IITCDriver)((ICloneable)Driver).Clone(), StrConnectionString, Isolation);
        }
        #endregion

        #region Methodes (Constructors)

        /// <summary>
        /// Créé une connection à partir d'un driver
        /// </summary>
        /// <param name="driver">Un driver ITCDriver (exple new ITCOdbdriver())</param>
        /// <param name="chaineDeConnexion">La chaine de connection</param>
        /// <param name="isolation">isolation par défaut des transactions</param>
        /// <exception cref="DbAccessException"></exception>
        /// <exception cref="ITCManagerDriverException"></exception>
        public ITCManagerDriver(IITCDriver driver, string chaineDeConnexion, TransactionIsolation isolation)
        {

            this.driver = driver;
            this.isRefDriver = false;
            // Marks the manager as built from a driver object, so Clone copies the driver instead
            // of looking up a name.
            this.nameDriver = cst_NoRefDriver;
            InitConnection(Driver, chaineDeConnexion, isolation);
        }

        /// <summary>
        /// Créé une connection à partir d'un nom de driver
        /// </summary>
        /// <param name="strDriver">Nom du driver référencé</param>
        /// <param name="chaineDeConnexion">La chaine de connection</param>
        /// <param name="isolation">isolation par défaut des transactions</param>
        /// <exception cref="DbAccessException"></exception>
        /// <exception cref="ITCManagerDriverException"></exception>
        public ITCManagerDriver(string strDriver, string chaineDeConnexion, TransactionIsolation isolation)
        {
            // The driver must be resolved before InitConnection, which creates the connection
            // through it.
            InitialisationDriver(strDriver);
            InitConnection(Driver, chaineDeConnexion, isolation);
        }

        /// <summary>
        /// Driver found by name in the class registry, default isolation
        /// </summary>
        public ITCManagerDriver(string strDriver, string chaineDeConnexion)
            : this(strDriver, chaineDeConnexion, TransactionIsolation.ti_Default)
        {
        }
        /// <summary>
        /// Sets only the driver. No connection is created, strConnectionString stays empty and
        /// isolation keeps its default.
        /// </summary>
        internal ITCManagerDriver(IITCDriver driver)
        {
            this.driver = driver;
            this.isRefDriver = false;
            this.nameDriver = cst_NoRefDriver;
        }
        #endregion


        /// <summary>
        /// The name given to managers built from a driver object rather than from a registry name.
        /// </summary>
        internal const string cst_NoRefDriver = "_ITCNOREFDRIVER";


        /// <summary>
        /// Ends the manager's work. With isError false it commits or closes. With isError true it
        /// rolls back or closes and then records the failure.
        /// </summary>
        private static void InternalClose(ITCManagerDriver context, bool isError, Exception Error, object ErrorTag)
        {
            // A manager already in error keeps its first exception; only errorTag is updated.
            if (context.isError)
            {
                context.errorTag = ErrorTag;
                return;
            }
            else
                if (isError)
                {
                    // Rollback and Close run before isError is set, because both return without
                    // acting once the manager is in error.
                    try
                    {
                        if (context.TransactionStarted)
                            context.Transaction_RollBack();

                        else if (context.IsOpen)
                            context.Close();
                    }
                    finally
                    {
                        // The failure is recorded in a finally, so the manager goes into error
                        // even if the rollback or close throws.
                        context.errorTag = ErrorTag;
                        context.error = Error;
                        context.isError = isError;
                    }
                }
                else
                {
                    // Without an error, an open transaction is committed, which also closes the
                    // connection; otherwise an open connection is simply closed.
                    if (context.TransactionStarted)
                        context.Transaction_Commit();

                    else if (context.IsOpen)
                        context.Close();
                }
        }

        //Methode Raccourci
        internal void InternalClose(bool isError, Exception Error, object ErrorTag)
        {
            ITCManagerDriver.InternalClose(this, isError, Error, ErrorTag);
        }
    }
}
