using System;
using System.Data;
using System.Text.RegularExpressions;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.Utils;


namespace IxdeNia.Sys.ITCData.Data.Query.SQL
{
    /// <summary>
    /// Builds a text SQL command, takes the target table name out of the SQL, and hands parameters
    /// and execution to a command manager that owns the driver connection.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("CommandText = {CommandText}")]
    public class ITCSQLCommandBuilder : ITCAbstractCommande, IITCSQLCommandBuilder
    {
        #region ITCSQLCommandBuilder
        private const string SQL_TableName = "tableName";
        /// <summary>
        /// Takes the first identifier that follows UPDATE, FROM or INTO. For example "SELECT * FROM
        /// dbo.Client WHERE Id=1" gives "dbo.Client". Only letters, digits, underscore and dot are
        /// matched, so bracketed or quoted names are not captured.
        /// </summary>
        private const string Pattern_RexExSQL = @"((UPDATE\s)|(FROM\s)|(INTO\s))+(?<tableName>[A-Za-z0-9_\.]+)";
        /// <summary>
        /// Shared by all instances and compiled once; the Regex match methods can be used from
        /// several threads at the same time.
        /// </summary>
        private static Regex findTable = new Regex(Pattern_RexExSQL, (RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled));
        private ITCTypeRequete queryType;
        private CommandType commandType;
        private String commandText;
        private String tableName;
        private bool _AppliedSqlFormat = false;
        private _IITCSQLCommandManager _CommandManager;


        /// <summary>
        /// Shared setup for every constructor. It rejects empty or whitespace SQL, and it accepts
        /// only Select, Update, Insert, Scalar, ExecuteReader and ExecuteNonQuery in
        /// CommandType.Text; every other combination throws ITCNotImplementedException.
        /// </summary>
        private void InitSQLCommandBuilder(_IITCSQLCommandManager SQLCommandManager, ITCTypeRequete queryType, CommandType commandType, String commandText)
        {
            if (commandText == null || commandText.IsNullOrWhiteSpace())
            {
                throw new ITCArgumentException("Inavalid command");
            }

            switch (queryType)
            {
                case ITCTypeRequete.tr_Delete:
                case ITCTypeRequete.tr_StoredProcedure:
                    throw new ITCNotImplementedException(queryType.ToString());

                default:
                    throw new ITCNotImplementedException(queryType.ToString());

                case ITCTypeRequete.tr_Select:
                case ITCTypeRequete.tr_Update:
                case ITCTypeRequete.tr_Insert:
                case ITCTypeRequete.tr_Scalar:
                case ITCTypeRequete.ExecuteReader:
                case ITCTypeRequete.ExecuteNonQuery:
                    // Stored procedures are refused here, so commandType always ends up as Text.
                    switch (commandType)
                    {
                        case CommandType.Text:
                            break;
                        case CommandType.StoredProcedure:
                        default:
                            throw new ITCNotImplementedException(queryType.ToString());
                    }
                    this.commandType = CommandType.Text;
                    this.queryType = queryType;
                    this.commandText = commandText;

                    // parser la tableName avec un RegEx.
                    Match m = findTable.Match(this.commandText);
                    if (m == null)
                    {
                        throw new ITCArgumentException("Invalid command: " + this.commandText);
                    }
                    // When the text has no UPDATE, FROM or INTO, the group value is an empty
                    // string, so TableName is empty rather than null.
                    this.tableName = m.Groups[SQL_TableName].Value;

                    // The manager is stored last, after all validation has passed, so a rejected
                    // command never holds a manager.
                    this._CommandManager = SQLCommandManager;
                    break;
            }
        }

        /// <summary>
        /// Wraps an existing driver. disposeManagerDriver decides whether disposing this builder
        /// also frees that driver.
        /// </summary>
        private void InitSQLCommandBuilder(IITCManagerDriver managerDriver, ITCTypeRequete queryType, CommandType commandType, String commandText, bool disposeManagerDriver)
        {
            this.InitSQLCommandBuilder(new _ITCSQLCommandManager(managerDriver, this, disposeManagerDriver), queryType, commandType, commandText);
        }


        /// <summary>
        /// Looks up an existing parameter by name and overwrites its value and DbType; it does not
        /// create parameters.
        /// </summary>
        private void InnerSetValue(string paramName, DbType dbType, object value)
        {
            IDbDataParameter prmSQL = this.Parametres.ColonneName(paramName);
            prmSQL.Value = value;
            prmSQL.DbType = dbType;
        }

        ///<summary>
        /// Permet de définir une valeur a un paramètre existant a partir de son nom
        ///</summary>
        /// <param name="paramName">Nom du paramètre</param>
        /// <param name="dbType">Type de la colonne ADO.NET</param>
        /// <param name="value">Valeur de la propriété en cours de sérialisation</param>
        public void SetValue(string paramName, DbType dbType, object value)
        {
            // Null is turned into DBNull.Value, which ADO.NET expects for SQL NULL.
            this.InnerSetValue(paramName, dbType, (value == null ? DBNull.Value : value));
        }

        ///<summary>
        /// Permet de définir une valeur a un paramètre existant a partir de son nom
        ///</summary>
        /// <param name="paramName">Nom du paramètre</param>
        /// <param name="value">Valeur de la propriété en cours de sérialisation</param>
        public void SetValue(string paramName, object value)
        {
            // With a null value the runtime type is unknown, so DbType.Object is used; otherwise
            // the DbType comes from the value's runtime type.
            this.InnerSetValue(paramName, value == null ? DbType.Object : TypeUtils.DefineDbType(value.GetType()), (value == null ? DBNull.Value : value));
        }

        ///<summary>
        /// Permet de définir une valeur a un paramètre existant a partir de son nom
        ///</summary>
        /// <param name="paramName">Nom du paramètre</param>
        /// <param name="value">Valeur de la propriété en cours de sérialisation</param>
        public void SetValue<T>(string paramName, T value)
        {
            // The DbType comes from the declared type T, with its underlying type taken first, so
            // a null int? still gets the int mapping instead of Object.
            this.SetValue(paramName, TypeUtils.DefineDbType(ReflexionUtils.GetUnderlyingType(typeof(T))), value);
        }

        /// <summary>
        /// Applied format a la string sql
        /// </summary>
        public void AppliedSqlFormat()
        {
            if (this._AppliedSqlFormat)
            {
                throw new ITCException("already Applied Format");
            }
            using (ITCStringFormat format = new ITCStringFormat())
            {
                // Each named field in the text becomes a String parameter with a DBNull value, and
                // the field is replaced by the parameter's provider name. Values are then set
                // through SetValue, which can change the DbType.
                format.AutoBuildParams = true;
                format.Format = commandText;
                Parametres.Clear();
                foreach (var item in format.IdFields)
                {
                    var prm = AddDataParameter(item, System.Data.DbType.String, DBNull.Value);
                    // SourceColumn keeps the field name as it was written in the text.
                    prm.SourceColumn = item;
                    format.SetValueByName(item, prm.ParameterName);
                }
                this.commandText = format.DoFormat();
                _AppliedSqlFormat = true;
            }
        }

        /// <summary>
        /// Libération des ressources.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeAndNull(ref this._CommandManager);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        #endregion




        #region IITCSQLCommandBuilder

        /// <summary>
        /// ManagerDriver associé (Pattern Exposeur pour IITCSQLCommandManager).
        /// </summary>
        public IITCManagerDriver ManagerDriver
        {
            // Reading this after Dispose is not covered, because the manager is released then.
            get { return this._CommandManager.ManagerDriver; }
        }

        #endregion

        #region IITCSQLCommande

        /// <summary>
        /// Propriété retournant le texte SQL de la Requête.
        /// </summary>
        public override String CommandText
        {
            get { return commandText; }
        }

        /// <summary>
        /// Proproété retounant le type de commande SQL.
        /// </summary>
        public override CommandType Commande
        {
            get { return commandType; }
        }

        /// <summary>
        /// Proriété retournant le type d'action SQL.
        /// </summary>
        public override ITCTypeRequete TypeRequete
        {
            get { return queryType; }
        }

        /// <summary>
        /// Proproété retournant le nom de la table ciblé par la commande.
        /// </summary>
        public override String TableName
        {
            get { return tableName; }
        }
        #endregion

        #region Propriétés du Pattern Exposer IITCSQLCommandManager

        /// <summary>
        /// DataParameter
        /// </summary>
        /// <param name="nameParam">Nom du paramètre</param>
        /// <param name="dbType">Type ADO.NET</param>
        /// <param name="value">Valeur</param>
        /// <returns>IDbDataParameter</returns>
        public IDbDataParameter AddDataParameter(string nameParam, DbType dbType, object value)
        {
            return this._CommandManager.AddDataParameter(nameParam, dbType, value);
        }

        /// <summary>
        /// DataParameter
        /// </summary>
        /// <param name="sourceColum"></param>
        /// <param name="nameParam"></param>
        /// <param name="dbType"></param>
        /// <param name="direction"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public IDbDataParameter AddDataParameter(string sourceColum, string nameParam, DbType dbType, ParameterDirection direction, object value)
        {
            return this._CommandManager.AddDataParameter(sourceColum, nameParam, dbType, direction, value);
        }

        /// <summary>
        /// DataParameter
        /// </summary>
        /// <param name="nameParam"></param>
        /// <param name="dbType"></param>
        /// <param name="direction"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public IDbDataParameter AddDataParameter(string nameParam, DbType dbType, ParameterDirection direction, object value)
        {
            return this._CommandManager.AddDataParameter(nameParam, dbType, direction, value);
        }

        /// <summary>
        /// DataParameter
        /// </summary>
        /// <param name="name">Nom du paramètre</param>
        /// <param name="value">Valeur</param>
        /// <returns>IDbDataParameter</returns>
        public IDbDataParameter AddDataParameter(string name, object value)
        {
            return this._CommandManager.AddDataParameter(name, value);
        }

        /// <summary>
        /// Execute la requete SQL attachée en renvoyant les données sous forme de DataTable ADO.NET
        /// </summary>
        /// <param name="context">Context d'exécution</param>
        /// <returns>Résultat de la requête </returns>
        public DataTable ExecuteReaderDataTable(IITCManagerDriver context)
        {
            return this._CommandManager.ExecuteReaderDataTable(context);
        }

        /// <summary>
        /// Execute la requete SQL attachée
        /// </summary>
        /// <param name="context">context d'exécution</param>
        /// <returns>Résultat de la connexion</returns>
        public IDataReader ExecuteReader(IITCManagerDriver context)
        {
            return this._CommandManager.ExecuteReader(context);
        }

        /// <summary>
        /// Execution de la requète SQL attachée
        /// </summary>
        /// <param name="context">context d'exécution</param>
        /// <returns>Résultat de la requête</returns>
        public int ExecuteNonQuery(IITCManagerDriver context)
        {
            return this._CommandManager.ExecuteNonQuery(context);
        }

        /// <summary>
        /// Execute la requtete SQL attachée
        /// </summary>
        /// <param name="context">context d'exécution</param>
        /// <returns>Résultat de la requête</returns>
        public object ExecuteCommand(IITCManagerDriver context)
        {
            return this._CommandManager.ExecuteCommand(context);
        }

        #endregion



        #region Constructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="managerDriver">ManagerDriver d'exécution associé à la requête</param>
        /// <param name="queryType">QueryType</param>
        /// <param name="commandType">Type de la commande</param>
        /// <param name="commandText">Texte de la  commande SQL</param>
        public ITCSQLCommandBuilder(IITCManagerDriver managerDriver, ITCTypeRequete queryType, CommandType commandType, String commandText)
            : this(managerDriver, queryType, commandType, commandText, true)
        {

        }


        /// <summary>
        /// Constructeur simplifier
        /// On considère que c'est un CommandType.Text in default.
        /// </summary>
        /// <param name="managerDriver">ManagerDriver</param>
        /// <param name="queryType">La nature de la requête de peut pas être tr_StoredProcedure</param>
        /// <param name="commandText">Texte de la  commande SQL</param>
        public ITCSQLCommandBuilder(IITCManagerDriver managerDriver, ITCTypeRequete queryType, String commandText)
            : this(managerDriver, queryType, CommandType.Text, commandText, true)
        {

        }

        /// <summary>
        /// Constructeur simplifier
        /// On considère que c'est un CommandType.Text in default.
        /// </summary>
        /// <param name="managerDriver">ManagerDriver</param>
        /// <param name="queryType">La nature de la requête de peut pas être tr_StoredProcedure</param>
        /// <param name="commandText">Texte de la  commande SQL</param>
        /// <param name="disposeManagerDriver">Indicateur permettant de libérer le ManagerDriver addessés en paramètre (true) sinon les ressources ne seront pas  libérées</param>
        public ITCSQLCommandBuilder(IITCManagerDriver managerDriver, ITCTypeRequete queryType, String commandText, bool disposeManagerDriver)
            : this(managerDriver, queryType, CommandType.Text, commandText, disposeManagerDriver)
        {

        }



        /// <summary>
        /// Constructeur simplifier
        /// On considère que c'est un CommandType.Text in default
        /// et que __CommandText__ refer a l'expert SQL
        /// </summary>
        /// <param name="typeOfCRUDEntity"></param>
        /// <param name="queryType">La nature de la requête de peut pas être tr_StoredProcedure</param>
        /// <param name="commandText">Texte de la  commande SQL</param>
        public ITCSQLCommandBuilder(Type typeOfCRUDEntity, ITCTypeRequete queryType, String commandText)
            : this(typeOfCRUDEntity, queryType, CommandType.Text, commandText)
        {

        }

        /// <summary>
        /// Constructeur
        /// __CommandText__ refer a l'expert SQL
        /// </summary>
        /// <param name="typeOfCRUDEntity">Déclarant un type à mapper</param>
        /// <param name="queryType">Type request</param>
        /// <param name="commandType">Type de la commande</param>
        /// <param name="commandText">Texte de la  commande SQL</param>
        public ITCSQLCommandBuilder(Type typeOfCRUDEntity, ITCTypeRequete queryType, CommandType commandType, String commandText)
        {
            // The manager builds its own driver from the type's map configuration and always owns
            // it.
            this.InitSQLCommandBuilder(new _ITCSQLCommandManager(typeOfCRUDEntity, this), queryType, commandType, commandText);
        }


        /// <summary>
        /// Constructeur
        /// __CommandText__ refer a l'expert SQL
        /// </summary>
        /// <param name="managerDriver"></param>
        /// <param name="queryType"></param>
        /// <param name="commandType"></param>
        /// <param name="commandText"></param>
        /// <param name="disposeManagerDriver">Indicateur permettant de libérer le managerDriver addessés en paramètre (true) sinon les ressources ne seront pas  libérées</param>
        public ITCSQLCommandBuilder(IITCManagerDriver managerDriver, ITCTypeRequete queryType, CommandType commandType, String commandText, bool disposeManagerDriver)
        {
            this.InitSQLCommandBuilder(managerDriver, queryType, commandType, commandText, disposeManagerDriver);
        }



        /// <summary>
        /// Constructeur simplifier
        /// On considère que c'est un CommandType.Text in default.
        /// __CommandText__ refer a l'expert SQL
        /// </summary>
        /// <param name="mapClass">IITCMapClasse expert la ConnectionString et les paramètre de connection</param>
        /// <param name="queryType">La nature de la requête de peut pas être tr_StoredProcedure</param>
        /// <param name="commandText">Texte de la  commande SQL</param>
        public ITCSQLCommandBuilder(IITCMapClasse mapClass, ITCTypeRequete queryType, String commandText)
            : this(mapClass, queryType, CommandType.Text, commandText)
        {

        }

        /// <summary>
        /// Constructeur
        /// __CommandText__ refer a l'expert SQL
        /// </summary>
        /// <param name="mapClass">IITCMapClasse expert la ConnectionString et les paramètre de connection</param>
        /// <param name="queryType">Type request</param>
        /// <param name="commandType">Type de la commande</param>
        /// <param name="commandText">Texte de la commande SQL</param>
        public ITCSQLCommandBuilder(IITCMapClasse mapClass, ITCTypeRequete queryType, CommandType commandType, String commandText)
        {
            // The driver is built from the map's type and isolation level and is owned by the
            // manager.
            this.InitSQLCommandBuilder(new _ITCSQLCommandManager(mapClass, this), queryType, commandType, commandText);
        }


        #endregion

        #region Pattern Exposeur avec IITCSQLCommandManager

        /// <summary>
        /// Execute la requète SQL attachée
        /// </summary>
        /// <returns>Résultat de la requête </returns>
        public object ExecuteCommand()
        {
            return this._CommandManager.ExecuteCommand();
        }

        /// <summary>
        /// Execute la requête SQL attachée
        /// </summary>
        /// <returns>Résultat de la requête</returns>
        public int ExecuteNonQuery()
        {
            return this._CommandManager.ExecuteNonQuery();
        }

        /// <summary>
        /// Execute la requête SQL attachée
        /// </summary>
        /// <returns>Résultat de la requête</returns>
        public IDataReader ExecuteReader()
        {
            return this._CommandManager.ExecuteReader();
        }

        /// <summary>
        /// Execute la requête SQL attachée en renvoyant les données sous forme de DataTable ADO.NET
        /// </summary>
        /// <returns>Résultat de la requête </returns>
        public DataTable ExecuteReaderDataTable()
        {
            return this._CommandManager.ExecuteReaderDataTable();
        }


        #endregion

    }

    #region internal sealed class _ITCSQLCommandManager : ITCObject, _IITCSQLCommandManager
    /// <summary>
    /// Gestionnaire de connexions pour la ou les demandes sur une instance d'un ITCSQLCommandBuilder.
    /// </summary>
    [Serializable]
    sealed class _ITCSQLCommandManager : ITCObject, _IITCSQLCommandManager
    {
        /// <summary>
        /// Manager drive pour la connexion avec le SGBD
        /// </summary>
        private IITCManagerDriver managerDriver;
        /// <summary>
        /// When true, disposing this manager also frees the driver; when false, the caller keeps
        /// ownership.
        /// </summary>
        private bool disposeManagerDriver;

        /// <summary>
        /// Objet de commande.
        /// </summary>
        private IITCSQLCommande command;

        /// <summary>
        /// Propriété retournant le ManagerDriver associé (Propriété exposée).
        /// </summary>
        public IITCManagerDriver ManagerDriver
        {
            get
            {
                return this.managerDriver;
            }
        }

        /// <summary>
        /// Libération des ressources
        /// </summary>
        protected override void ExpliciteDispose()
        {
            // The driver is freed only when owned, but both references are always set to null so
            // this instance cannot reach them after disposal.
            try
            {
                if (disposeManagerDriver)
                {
                    ClassUtils.FreeAndNull(ref this.managerDriver);
                }
                this.managerDriver = null;
                this.command = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }


        }

        /// <summary>
        /// A null driver is rejected here, so every constructor path ends up holding a driver. The
        /// command reference itself is not checked.
        /// </summary>
        private void InitCommandManager(IITCManagerDriver managerDriver, IITCSQLCommande command, bool disposeManagerDriver)
        {
            if (managerDriver == null)
            {
                throw new ITCArgNullException("managerDriver");
            }
            this.managerDriver = managerDriver;
            this.disposeManagerDriver = disposeManagerDriver;
            this.command = command;
        }





        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="typeOfCRUDEntity">Type d'une entité a mapper.</param>
        /// <param name="command">Objet de commande.</param>
        internal _ITCSQLCommandManager(Type typeOfCRUDEntity, IITCSQLCommande command)
        {
            // The map is looked up from the entity type, and the driver is then resolved from the
            // configuration attribute on that type.
            var _MapClasse = MapClassUtils.MapClasse(typeOfCRUDEntity);

            var managerDriver = ManagerConfigQuery.FactoryManagerDriver.NewManagerDriver(this, typeOfCRUDEntity, _MapClasse);
            InitCommandManager(managerDriver, command, true);

        }

        internal _ITCSQLCommandManager(object context, IITCSQLCommande command, TransactionIsolation isolation)
        {
            if (context == null)
            {
                throw new ITCArgNullException("context");
            }
            // The configuration is looked up from the runtime type of the context object, with an
            // explicit isolation level.
            var managerDriver = ManagerConfigQuery.FactoryManagerDriver.NewManagerDriver(this, context.GetType(), isolation);
            InitCommandManager(managerDriver, command, true);

        }
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="mapClass">Map de la connexion utilisée..</param>
        /// <param name="command">Objet de commande.</param>
        internal _ITCSQLCommandManager(IITCMapClasse mapClass, IITCSQLCommande command)
        {
            var managerDriver = ManagerConfigQuery.FactoryManagerDriver.NewManagerDriver(this, mapClass.MapType, mapClass);
            InitCommandManager(managerDriver, command, true);
        }


        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="managerDriver">ManagerDriver.</param>
        /// <param name="command">Objet de commande.</param>
        internal _ITCSQLCommandManager(IITCManagerDriver managerDriver, IITCSQLCommande command, bool disposeManagerDriver)
        {
            this.InitCommandManager(managerDriver, command, disposeManagerDriver);
        }





        #region Propriétés du Pattern Exposer IITCSQLCommandManager

        /// <summary>
        /// DataParameter
        /// </summary>
        /// <param name="nameParam">Nom du paramètre</param>
        /// <param name="dbType">Type ADO.NET</param>
        /// <param name="value">Valeur</param>
        /// <returns>IDbDataParameter</returns>
        public IDbDataParameter AddDataParameter(string nameParam, DbType dbType, object value)
        {
            IDbDataParameter prm = managerDriver.NewDataParameter(nameParam, dbType, value);
            this.command.AddParametre(prm);
            return prm;
        }

        /// <summary>
        /// DataParameter
        /// </summary>
        /// <param name="sourceColum"></param>
        /// <param name="nameParam"></param>
        /// <param name="dbType"></param>
        /// <param name="direction"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public IDbDataParameter AddDataParameter(string sourceColum, string nameParam, DbType dbType, ParameterDirection direction, object value)
        {
            IDbDataParameter prm = managerDriver.NewDataParameter(sourceColum, nameParam, dbType, direction, value);
            this.command.AddParametre(prm);
            return prm;
        }

        /// <summary>
        /// DataParameter
        /// </summary>
        /// <param name="nameParam"></param>
        /// <param name="dbType"></param>
        /// <param name="direction"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public IDbDataParameter AddDataParameter(string nameParam, DbType dbType, ParameterDirection direction, object value)
        {
            // No source column.
            return this.AddDataParameter(string.Empty, nameParam, dbType, direction, value);
        }

        /// <summary>
        /// DataParameter
        /// </summary>
        /// <param name="name">Nom du paramètre</param>
        /// <param name="value">Valeur</param>
        /// <returns>IDbDataParameter</returns>
        public IDbDataParameter AddDataParameter(string name, object value)
        {
            IDbDataParameter prm = managerDriver.NewDataParameter(name, value);
            this.command.AddParametre(prm);
            return prm;
        }

        /// <summary>
        /// Execute la requete SQL attachée en renvoyant les données sous forme de DataTable ADO.NET
        /// </summary>
        /// <param name="context">context d'exécution</param>
        /// <returns>Résultat de la requête </returns>
        public DataTable ExecuteReaderDataTable(IITCManagerDriver context)
        {
            // The reader is disposed when the block ends, even if Load throws. A null reader gives
            // a null table, not an empty one.
            using (IDataReader rs = this.ExecuteReader(context))
            {
                DataTable objRet = null;
                if (rs != null)
                {
                    // The table takes the name parsed from the SQL, which can be empty.
                    objRet = new DataTable(this.command.TableName);
                    objRet.Load(rs);
                }
                return objRet;
            }
        }

        /// <summary>
        /// Execute la requete SQL attachée
        /// </summary>
        /// <param name="context">context d'exécution</param>
        /// <returns>Résultat de la connexion</returns>
        public IDataReader ExecuteReader(IITCManagerDriver context)
        {
            // Only Select, ExecuteReader and StoredProcedure produce a reader; any other type
            // throws before anything runs.
            if (this.command.TypeRequete == ITCTypeRequete.tr_Select
                  || this.command.TypeRequete == ITCTypeRequete.ExecuteReader
                  || this.command.TypeRequete == ITCTypeRequete.tr_StoredProcedure)
            {
                // With "as", a result that is not an IDataReader comes back as null, and
                // ExecuteReaderDataTable then returns null.
                return this.ExecuteCommand(context) as IDataReader;
            }
            else
            {
                throw new ITCArgumentException("Invalid command.TypeRequete :  " + this.command.TypeRequete.ToString());
            }
        }

        /// <summary>
        /// Execution de la requète SQL attachée
        /// </summary>
        /// <param name="context">context d'exécution</param>
        /// <returns>Résultat de la requête</returns>
        public int ExecuteNonQuery(IITCManagerDriver context)
        {
            // Types that return rows or a single value are refused, so the cast below receives the
            // affected-row count.
            if (this.command.TypeRequete == ITCTypeRequete.tr_Select
                 || this.command.TypeRequete == ITCTypeRequete.tr_Scalar
                 || this.command.TypeRequete == ITCTypeRequete.tr_StoredProcedure)
            {
                throw new ITCArgumentException("Invalid command.TypeRequete :  " + this.command.TypeRequete.ToString());
            }
            return (int)this.ExecuteCommand(context);
        }

        /// <summary>
        /// Execute la requtete SQL attachée
        /// </summary>
        /// <param name="context">context d'exécution</param>
        /// <returns>Résultat de la requête</returns>
        public object ExecuteCommand(IITCManagerDriver context)
        {
            // The context is cast to ITCManagerDriver, so any other IITCManagerDriver
            // implementation throws InvalidCastException. A driver handed over closed (an
            // ITCOMQuery's, say) is opened by ITCManagerDriver's Execute methods.
            switch (this.command.TypeRequete)
            {
                case ITCTypeRequete.tr_Select:
                case ITCTypeRequete.ExecuteReader:
                case ITCTypeRequete.tr_StoredProcedure:
                    return ITCManagerDriver.ExecuteReader((ITCManagerDriver)context, this.command);
                case ITCTypeRequete.ExecuteNonQuery:
                case ITCTypeRequete.tr_Update:
                case ITCTypeRequete.tr_Insert:
                case ITCTypeRequete.tr_Delete:
                    return ITCManagerDriver.ExecuteNonQuery((ITCManagerDriver)context, this.command);
                case ITCTypeRequete.tr_Scalar:
                    return ITCManagerDriver.ExecuteScalar((ITCManagerDriver)context, this.command);
                default:
                    throw new ITCNotImplementedException(this.command.TypeRequete.ToString());
            }
        }

        /// <summary>
        /// Execute la requête SQL attachée
        /// </summary>
        /// <returns>Résultat de la requête</returns>
        public int ExecuteNonQuery()
        {
            return ExecuteNonQuery(managerDriver);
        }

        /// <summary>
        /// Execute la requête SQL attachée
        /// </summary>
        /// <returns>Résultat de la requête</returns>
        public IDataReader ExecuteReader()
        {
            return ExecuteReader(managerDriver);
        }

        /// <summary>
        /// Execute la requête SQL attachée en renvoyant les données sous forme de DataTable ADO.NET
        /// </summary>
        /// <returns>Résultat de la requête </returns>
        public DataTable ExecuteReaderDataTable()
        {
            return ExecuteReaderDataTable(managerDriver);
        }

        /// <summary>
        /// Execute la requète SQL attachée
        /// </summary>
        /// <returns>Résultat de la requête </returns>
        public object ExecuteCommand()
        {
            return ExecuteCommand(managerDriver);
        }
        #endregion
    }
    #endregion
}
