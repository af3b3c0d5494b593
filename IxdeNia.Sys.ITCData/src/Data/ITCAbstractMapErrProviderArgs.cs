/*
 * Builds the arguments object passed to a mapping error provider when a database command fails.
 * The constructor checks the driver context, command, data object and error, stores them, and then
 * asks the driver's DbErrorManager whether the error is a database error. If it is, the code,
 * class and inner error are copied from the infos object that the manager returns. The abstract
 * CheckSQLCommand runs last, once every field is set. ThrowError and ThrowException are settings
 * that accept one assignment, and the infos object is freed in ExpliciteDispose.
 */
namespace IxdeNia.Sys.ITCData.Data
{
    using System;
    using System.Data;

    using GenericDrivers.Interfaces;
    using ExpertSQL.Interfaces;
    using ExpertSQL;
    using Sys.Utils;

    /// <summary>
    /// Méta Classe - Base implément la majorité des fonctionnalitées
    /// </summary>
    public abstract class ITCAbstractMapErrProviderArgs : ITCObject , IITCMappingErrorProviderArgs
    {
        /// <summary>
        /// Argument names and messages used by the constructor checks when they throw
        /// ITCArgNullException or ITCArgumentException.
        /// </summary>
        private const string STR_Context = "context";
        private const string SRT_dataObject = "dataObject";
        private const string STR_Error = "error";
        private const string STR_DbErrorManagerNotAvailable = "Db ErrorManager not Available";
        private const string STR_SqlCommand = "sqlCommand";

        //General
        private IITCManagerDriver context;
        private object dataObject;
        private System.Exception error;

        private System.Exception dbError;
        private System.Nullable<int> dbErrorCode;

        private bool isDBError;
        private System.Nullable<int> classError;
        private IITCDbErrorInfos dbErrorInfos;

     

        /// <summary>
        /// Set only by the constructor and never replaced, so SQLCommand and CommandType read the
        /// same command for the object's lifetime.
        /// </summary>
        private IITCSQLCommande _SQLCommand;

        /// <summary>
        /// One-way switch: once true, any further assignment, even true again, throws.
        /// </summary>
        private bool _ThrowError=false;
        public bool ThrowError
        {
            get
            {
                return this._ThrowError;
            }
            set
            {
                if (!this._ThrowError)
                {
                    this._ThrowError = value;
                }
                else
                {
                    throw new ITCArgumentException("ThrowError");
                }
            }
        }

        private Type _ThrowException = null;
        public Type ThrowException
        {
            get
            {
                return this._ThrowException;
            }
            set
            {
                // Write-once: the first non-null type is kept, and it must derive from Exception.
                // Assigning null first leaves the setter open.
                if (this._ThrowException == null)
                {
                    DBErrorHandlerHelper.CompareExchangeAndCheckType<ITCArgumentException>(value, ref this._ThrowException, typeof(System.Exception));
                }
                else
                {
                    throw new ITCArgumentException("ThrowException");
                }
            }
        }

        #region Dispose
        protected override void ExpliciteDispose()
        {
            // The infos object is freed inside try so the base dispose in finally still runs if
            // freeing throws; FreeAndNull also clears the field, so DbErrorInfos returns null
            // afterwards.
            try
            {
                ClassUtils.FreeAndNull<IITCDbErrorInfos>(ref dbErrorInfos);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion

        public IITCSQLCommande SQLCommand
        {
            get
            {
                return _SQLCommand;
            }
        }

        public ITCTypeRequete CommandType
        {
            get
            {
                // Throws NullReferenceException only if used by a subclass before the constructor
                // has set the command.
                return _SQLCommand.TypeRequete;
            }
        }

        public IITCDbErrorInfos DbErrorInfos
        {
            get
            {
                return this.dbErrorInfos;
            }
        }

        public IITCManagerDriver Context
        {
            get
            {
                return context;
            }
        }

        public object DataObject
        {
            get
            {
                return dataObject;
            }
        }

        public System.Exception Error
        {
            get { return error; }

        }

        #region DbError
        public System.Exception DbError
        {
            get
            {
                return dbError;
            }
        }

        public System.Nullable<int> DbErrorCode
        {
            get
            {
                return dbErrorCode;
            }
        }
        #endregion

        public bool IsDBError
        {
            get
            {
                return this.isDBError;
            }
        }

        public System.Nullable<int> ClassError
        {
            get
            {
                return this.classError;
            }
        }

        /// <summary>
        /// A context without a Map is allowed a null data object; with a Map, the data object is
        /// required.
        /// </summary>
        protected ITCAbstractMapErrProviderArgs(System.Exception error, IITCDBContext dbcontext) : this(dbcontext.ManagerDriver, dbcontext.SqlCommand, dbcontext.DataObject, error,dbcontext.Map==null)
        {
                   
        }
        
        /// <summary>
        /// dataObjectIsNull says whether a null data object is acceptable: true accepts null, false
        /// requires a value. The checks run before any field is written, so a failed check leaves
        /// nothing half-built.
        /// </summary>
        protected ITCAbstractMapErrProviderArgs(IITCManagerDriver context, IITCSQLCommande sqlCommand, object dataObject, System.Exception error, bool dataObjectIsNull)
        {

            #region Check

            // Checked first, because the availability check below reads a property of context and
            // would throw a NullReferenceException on null.
            if (context == null)
                throw new ITCArgNullException(ITCAbstractMapErrProviderArgs.STR_Context);

            // Worked case: dataObjectIsNull false with dataObject null throws; dataObjectIsNull
            // true with dataObject null passes and stores null.
            if ((!dataObjectIsNull) && (dataObject == null))
                throw new ITCArgNullException(ITCAbstractMapErrProviderArgs.SRT_dataObject);
            if (error == null)
                throw new ITCArgNullException(ITCAbstractMapErrProviderArgs.STR_Error);

            // Every args object needs a driver with a DbErrorManager; without one, construction
            // fails before the error is classified.
            if(!context.DbErrorManagerIsAvailable)
                throw new ITCArgumentException(ITCAbstractMapErrProviderArgs.STR_DbErrorManagerNotAvailable);

            if (sqlCommand == null)
                throw new ITCArgNullException(ITCAbstractMapErrProviderArgs.STR_SqlCommand);

            #endregion Check

          

            this._SQLCommand = sqlCommand;
            this.context = context;
            this.dataObject = dataObject;

            #region Error Proceed
            this.error = error;
            // The manager is fetched from the context each time an args object is built. Only its
            // answer to IsDBError decides whether GetDbErrorInfos is called.
            IITCDbErrorManager dbErrorManager = context.DbErrorManager;            
            this.isDBError = dbErrorManager.IsDBError(error);
            if (isDBError)
            {
                // Code, class and inner error are filled only for database errors; otherwise all
                // three stay null.
                this.dbErrorInfos = dbErrorManager.GetDbErrorInfos(this.error);
                // The values are copied into fields so that the DbErrorCode, DbError and
                // ClassError getters do no work, while DbErrorInfos still exposes the whole infos
                // object.
                this.dbErrorCode = this.dbErrorInfos.DbErrorCode;
                this.dbError = this.dbErrorInfos.DbError;
                this.classError = this.dbErrorInfos.DbClassError;
            }
            #endregion  Error Proceed

            //Check dépendant
            this.CheckSQLCommand(this._SQLCommand);
        }

        /// <summary>
        /// Called from the base constructor after all fields are assigned. The override runs before
        /// the derived constructor body, so any derived field that the body sets is still at its
        /// default inside the override. Throwing here aborts construction.
        /// </summary>
        protected abstract void CheckSQLCommand(IITCSQLCommande sqlCommand);
    }
}
