using IxdeNia.Sys;
using System;
using System.Data;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.Query
{
    /// <summary>
    ///     Cette class est la class de base pour tout query.
    ///     <br></br>Elle représente la classe Query pour l'ORM IORM.
    /// </summary>
    public abstract class ITCBaseQuery : ITCObject, IITCDBContextFactory, IITCServiceQuery
    {
        #region Privates attributs

        private ITCManagerDriver managerDriver;

        #endregion

        #region Abstract attributs

        /// <summary>
        ///     Cette propriété retourne la map de la racine de l'objet mappé.
        /// </summary>
        public abstract ITCMapClasse RootMap { get; }
        /// <summary>
        /// niveau d'isolation de transaction
        /// </summary>
        public abstract TransactionIsolation IsolationTransaction { get; }

        #endregion

        #region IITCDBContextFactory Members

        /// <summary>
        ///     Cette fonction crée un nouvelle instance de IITCDBContext à partir des paramètres.
        /// </summary>
        /// <param name="sender">Objet instigateur de la création du context</param>
        /// <param name="managerDriver">L'instance du IITCManagerDriver </param>
        /// <param name="map">Le map de la class de objet à mapper</param>
        /// <param name="sqlCommand">La commande SQL </param>
        /// <param name="dataObject">L'instance de l'objet à mapper</param>
        /// <returns>Un nouvelle instance de IITCDBContext</returns>
        public IITCDBContext NewDBContext(object sender, IITCManagerDriver managerDriver, IITCMapClasse map, IITCSQLCommande sqlCommand, object dataObject)
        {
            return ManagerDriver.NewDBContext(sender, managerDriver, map, sqlCommand, dataObject);
        }

        /// <summary>
        ///     Cette fonction crée un nouvelle instance de IITCDBContext à partir des paramètres.
        /// </summary>
        /// <param name="managerDriver">L'instance du IITCManagerDriver </param>
        /// <param name="SqlCommand">La commande SQL </param>
        /// <param name="DataObject">L'instance de l'objet à mapper</param>
        /// <returns>Un nouvelle instance de IITCDBContext</returns>
        public IITCDBContext NewDBContext(IITCManagerDriver managerDriver, IITCSQLCommande SqlCommand, object DataObject)
        {
            return NewDBContext(this, managerDriver, RootMap, SqlCommand, DataObject);
        }
        #endregion

        #region Attributs Publics

        /// <summary>
        /// Cette propriété, indique si la connexion à la base de donnée est diponible.
        /// </summary>
        public bool ConfigurationValide
        {
            // Only checks that a manager has been assigned; it does not open or test the
            // connection.
            get { return managerDriver != null; }
        }

        #endregion

        #region Methodes Privates

        /// <summary>
        /// With no exception, a new ITCException carrying the message is thrown; otherwise the
        /// given exception is rethrown and the message is dropped.
        /// </summary>
        private void ErreurDefManagerDriver(string Message, Exception e)
        {
            if (e == null)
                throw new ITCException(Message);
            throw e;
        }

        /// <summary>
        /// Guards the configuration methods: calling one on a query that already has a manager
        /// throws rather than replacing it.
        /// </summary>
        private void CheckDefManagerDriver()
        {
            // est-ce l'ManagerDriver est disponible
            if (ConfigurationValide)
                ErreurDefManagerDriver("ManagerDriver déjà initialisé!", null);
        }

        /// <summary>
        /// With ErreurSiEgale false, only TypeRequeteOK is allowed. With it true, TypeRequeteOK is
        /// the forbidden type. For example, (tr_Insert, tr_Select, false) throws, and so does
        /// (tr_Select, tr_Select, true).
        /// </summary>
        private void CheckCommande(string fonctionName, ITCTypeRequete TypeRequete, ITCTypeRequete TypeRequeteOK, bool ErreurSiEgale)
        {
            // Est-ce que le type de la requête est valide.
            if ((TypeRequete != TypeRequeteOK) & !ErreurSiEgale || (TypeRequete == TypeRequeteOK) & ErreurSiEgale)
            {
                throw new ITCException(fonctionName + " : Impossible d'executer une requête de ce type : " + TypeRequete.ToString());
            }
        }

        #endregion

        #region Methodes Protected

        /// <summary>
        /// Methode de configuration de l'ManagerDriver à partir des attributs de configuration du type donné.
        /// </summary>
        /// <param name="in_ConfWithAttribute">Type portant les attributs de configuration</param>
        public void Configuration(Type in_ConfWithAttribute)
        {
            // Unlike the other overloads, this one neither checks for an existing manager nor
            // wraps errors, so a second call replaces the current manager.
            managerDriver =(ITCManagerDriver) ManagerConfigQuery.FactoryManagerDriver.NewManagerDriver(this, in_ConfWithAttribute, IsolationTransaction);
        }

        /// <summary>
        /// Methode de configuration de l'ManagerDriver
        /// </summary>
        /// <param name="driver">Le driver a utiliser</param>
        /// <param name="connectionString">La string de connexion</param>
        public void Configuration(IITCDriver driver, string connectionString)
        {
            // est-ce l'ManagerDriver disponible
            CheckDefManagerDriver();
            // Factory errors are rethrown unchanged through ErreurDefManagerDriver, since that
            // helper always receives a non-null exception here.
            try
            {
                // On fait un appel a la classe des ManagerDriver pour obtenir un ManagerDriver spécifique
                managerDriver =(ITCManagerDriver) ManagerConfigQuery.FactoryManagerDriver.NewManagerDriver(driver, connectionString, IsolationTransaction);
            }
            catch (Exception e)
            {
                ErreurDefManagerDriver("Erreur lors de l'initialisation du ManagerDriver!", e);
            }
        }

        /// <summary>
        /// Methode de configuration de l'ManagerDriver
        /// </summary>
        /// <param name="driverName">Nom du driver a utiliser</param>
        /// <param name="connectionString">La string de connexion</param>
        public void Configuration(string driverName, string connectionString)
        {
            // est-ce l'ManagerDriver disponible
            CheckDefManagerDriver();
            try
            {
                // On fait un appel a la classe des ManagerDriver pour obtenir un ManagerDriver spécifique
                managerDriver =(ITCManagerDriver) ManagerConfigQuery.FactoryManagerDriver.NewManagerDriver(driverName, connectionString, IsolationTransaction);
            }
            catch (Exception e)
            {
                ErreurDefManagerDriver("Erreur lors de l'initialisation du ManagerDriver!", e);
            }
        }

        /// <summary>
        /// Cette propriété retourne le Manager actuelle pour la connexion au base de donnée.
        /// </summary>
        public ITCManagerDriver ManagerDriver
        {
            get { return managerDriver; }
        }

        /// <summary>
        /// Cette propriété informe de la string de connexion du manager.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                if (managerDriver != null)
                    return managerDriver.StrConnectionString;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Cette propriété informe du nom du driver de connexion utilisé.
        /// </summary>
        public string NameDriver
        {
            get
            {
                if (managerDriver != null)
                    return managerDriver.NameDriver;
                else
                    return string.Empty;
            }
        }

        private void _ReadValues(IDataReader readear)
        {
            try
            {
                ReadValues(readear);
            }
            catch (Exception e)
            {
                // Rethrowing with "throw e" resets the stack trace to this point. The same holds
                // for the two wrappers below.
                throw e;
            }
        }

        private void _AfterExecute(IITCSQLCommande commande)
        {
            try
            {
                AfterExecute(commande);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void _BeforeExecute(IITCSQLCommande commande)
        {
            try
            {
                BeforeExecute(commande);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Cette méthode virtuelle est utilisée lorsqu'on veux lire les valeurs renvoyée par la procédure stockée.
        /// </summary>
        /// <param name="readear">Le flux de données pour lire les valeurs renvoyée par la procédure stockée.</param>
        protected virtual void ReadValues(IDataReader readear)
        {
        }

        /// <summary>
        /// Cette méthode virtuelle est utilisée lorsqu'on a éxécuté une requête SQL.
        /// </summary>
        /// <param name="commande">La commande SQL sur laquelle on a éxécuté la requête.</param>
        protected virtual void AfterExecute(IITCSQLCommande commande)
        {
        }

        /// <summary>
        /// Cette méthode virtuelle est utilisée lorsqu'on va éxécuter une requête SQL.
        /// </summary>
        /// <param name="commande">La commande SQL qui sera éxécuter.</param>
        protected virtual void BeforeExecute(IITCSQLCommande commande)
        {
        }

        /// <summary>
        /// Cette méthode permet de libérer toutes les ressources utilisées par cette instance.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            // Frees the manager and sets the field to null before the base disposal runs, even if
            // freeing it throws.
            try
            {
                // On s'assure que l'ManagerDriver est bien Free.
                // L'ManagerDriver doit être géré par le pool.
                ClassUtils.FreeAndNull(ref this.managerDriver);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Cette méthode permet de savoir si une transaction doit être démarrée
        /// ou non.
        /// <br></br>Par défaut dans cette classe, cette méthode retourne <b>True</b> si un niveau d'isolation de transaction est défini.
        /// </summary>
        /// <param name="typeReq"></param>
        /// <returns></returns>
        protected virtual bool StartingTransaction(ITCTypeRequete typeReq)
        {
            // Returning false makes DemarrageConnection open a plain connection with no
            // transaction.
            return (IsolationTransaction != TransactionIsolation.ti_None);
        }

        /// <summary>
        /// Cette méthode permet de démarrer la connection  ou la transaction.
        /// de façons propre.
        /// </summary>
        /// <param name="typeReq">Type de la requête</param>
        protected ITCManagerDriver DemarrageConnection(ITCManagerDriver managerDriver, ITCTypeRequete typeReq)
        {
            ITCManagerDriver result = managerDriver;
            // Only this query's own manager, whether given as null or passed explicitly, is opened
            // here. Any other manager is returned untouched, so the caller must already have
            // opened it.
            if (result == null || result == ManagerDriver)
            {
                result = ManagerDriver;

                if (!result.IsOpen)
                {
                    // A closed manager that already has a transaction started is simply opened, so
                    // a second transaction is never begun on it.
                    if (!result.TransactionStarted && StartingTransaction(typeReq))
                    {
                        // StartTransaction opens the connection itself; Open is called only on the
                        // branch where no transaction is started.
                        result.StartTransaction();
                    }
                    else
                    {
                        result.Open();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Cette méthode s'occupe de fermer la connection au bon moment.
        /// </summary>
        protected void FinConnection()
        {
            // Does nothing when no manager is configured, so it is safe to call after a failed
            // configuration.
            if (ManagerDriver != null)
                ManagerDriver.InternalClose(false, null, null);
        }

        /// <summary>
        /// Cette Méthode permet d'exécuté la procédure stockée.
        /// </summary>
        /// <param name="mapSP">Le mappage de la procédure stockée</param>
        /// <param name="commande">La commande</param>
        /// <param name="instance">L'instance du Helpers à remplir</param>
        protected void ExcuteStoredProcedure(IITCMapStoredProcedure mapSP, ITCManagerDriver managerDriver, IITCSQLCommande commande, object instance)
        {
            // Est-ce que le type de la requête est valide.
            CheckCommande("ExcuteStoredProcedure", commande.TypeRequete, ITCTypeRequete.tr_StoredProcedure, false);


            // BeforeExecute runs outside the try, so its exceptions are not wrapped with the
            // command text.
            _BeforeExecute(commande);
            try
            {
                IDataReader readear;
                if (managerDriver != null)
                {
                    readear = ITCManagerDriver.ExecuteReader(managerDriver, commande);
                }
                else
                {
                    readear = ITCManagerDriver.ExecuteReader(ManagerDriver, commande);
                }
                try
                {
                    // The reader is always executed, but its values are passed to ReadValues only
                    // when the procedure's map declares a return mode.
                    if (mapSP.ReturnMode != StoredProcedureReturnMode.None)
                    {
                        _ReadValues(readear);
                    }
                }
                finally
                {
                    // The reader is closed even if ReadValues throws, before the exception is
                    // wrapped below.
                    if (readear != null)
                    {
                        readear.Close();
                        readear.Dispose();
                        readear = null;
                    }
                }
            }
            catch (Exception exp)
            {
                string msg = "Exception levée lors de l'execution de la requête!";
                // The command is dereferenced above before this check, so a null command never
                // reaches this point.
                if (commande != null)
                    msg += " : \r\n" + commande.CommandText;

                throw new ITCArgumentException(msg, exp);
            }

            // AfterExecute runs only on success and outside the try, so its exceptions are not
            // wrapped.
            _AfterExecute(commande);
        }

        /// <summary>
        /// Cette Méthode permet de lire les informations dans la base de données.
        /// </summary>
        /// <param name="commande">La commande</param>
        /// <param name="instance">L'instance du Helpers à remplir</param>
        protected void ExecuteSelectCommande(ITCManagerDriver inManagerDriver, IITCSQLCommande commande, object instance)
        {
            // Est-ce que le type de la requête est valide.
            CheckCommande("ExecuteSelect", commande.TypeRequete, ITCTypeRequete.tr_Select, false);

            _BeforeExecute(commande);
            try
            {
                IDataReader rd = null;
                if (inManagerDriver != null)
                {
                    rd = ITCManagerDriver.ExecuteReader(inManagerDriver, commande);
                }
                else
                {
                    rd = ITCManagerDriver.ExecuteReader(ManagerDriver, commande);
                }
                try
                {
                    // Select results are always handed to ReadValues, with no return-mode check as
                    // for stored procedures.
                    _ReadValues(rd);
                }
                finally
                {
                    if (rd != null)
                    {
                        rd.Close();
                        rd.Dispose();
                        rd = null;
                    }
                }

            }
            catch (Exception exp)
            {
                string msg = "Exception levée lors de l'execution de la requête!";
                if (commande != null)
                    msg += " : \r\n" + commande.CommandText;

                throw new ITCException(msg, exp);
            }

            _AfterExecute(commande);
        }

        /// <summary>Permet d'exécuté une requête SQL ne retournant aucun résultats</summary>
        protected int ExecuteNonQuery(ITCManagerDriver inManagerDriver, IITCSQLCommande commande, object instance)
        {
            // Est-ce que le type de la requête est valide.
            CheckCommande("ExecuteNonQuery", commande.TypeRequete, ITCTypeRequete.tr_Select, true);
            // Est-ce que le type de la requête est valide.
            CheckCommande("ExecuteNonQuery", commande.TypeRequete, ITCTypeRequete.tr_Insert, true);

            _BeforeExecute(commande);
            try
            {
                int result;
                if (inManagerDriver == null)
                {
                    result = ITCManagerDriver.ExecuteNonQuery(ManagerDriver, commande);
                }
                else
                {
                    result = ITCManagerDriver.ExecuteNonQuery(inManagerDriver, commande);
                }
                // Here AfterExecute runs inside the try, so exceptions from the hook go through
                // the catch below, unlike in the select and procedure paths.
                _AfterExecute(commande);

                return result;
            }
            catch (Exception e)
            {
                if (commande != null)
                {
                    throw e;
                }
                else
                {
                    throw new ITCException("ExecuteScalar : Aucune commande sql est spécifiée (commande = null)", e);
                }
            }
        }

        /// <summary>
        /// Cette Méthode permet d'exécuté la commande SQL qui renvoi un seul résultat.
        /// </summary>
        /// <param name="commande">La commande</param>
        /// <param name="instance">L'instance du Helpers à remplir</param>
        protected object ExecuteScalarCommande(ITCManagerDriver inManagerDriver, IITCSQLCommande commande, object instance)
        {
            // Est-ce que le type de la requête est valide.
            CheckCommande("ExecuteScalar", commande.TypeRequete, ITCTypeRequete.tr_Select, true);

            _BeforeExecute(commande);
            try
            {
                object result = null;
                if (inManagerDriver == null)
                {
                    result = ITCManagerDriver.ExecuteScalar(ManagerDriver, commande);
                }
                else
                {
                    result = ITCManagerDriver.ExecuteScalar(inManagerDriver, commande);
                }
                _AfterExecute(commande);

                return result;
            }
            catch (Exception e)
            {
                if (commande != null)
                {
                    throw e;
                }
                else
                {
                    throw new ITCArgNullException("commande");
                }
            }
        }

        #endregion
    }
}
