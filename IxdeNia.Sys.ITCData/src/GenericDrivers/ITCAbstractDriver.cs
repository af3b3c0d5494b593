/*
 * Abstract ADO.NET factory: each subclass names the concrete types for adapter, command,
 * connection, parameter, transaction, data reader, dialect and error manager. The New* methods
 * create those types through ClassUtils.NewInstance and cast the result to the expected interface.
 * A null result or a failed cast is turned into an ITCException by ErreurNewInstance, whose
 * message says whether the type was null or lacked the interface. The error manager is built only
 * when DbErrorManagerIsAvailable is true. NewDataBaseEngine returns null unless it is overridden.
 */
using System;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using System.Data;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.GenericDrivers
{



    /// <summary>
    /// Definit les classes de "basses extensions" de ITC.
    /// </summary>
    public abstract class ITCAbstractDriver : ITCObject, IITCDriver
    {
        #region Constante

        public const string cst_ErrInstance = "Impossible de créer l'instance.";
        /// <summary>
        /// {0} receives the type's full name and {1} the interface name; this message is used when
        /// a type exists but the instance could not be cast.
        /// </summary>
        public const string cst_ErrType = "Le type {0} ne possède pas l'interface {1}. Impossible de créer l'instance.";
        /// <summary>
        /// {0} is the required interface name; this message is chosen when the configured type
        /// itself is null.
        /// </summary>
        public const string cst_TypeNull = "Le type est à null, il doit etre du type {0}. Impossible de créer l'instance.";

        #endregion







        #region Abstract
        /// <summary>
        /// Each Type* method supplies the concrete type that the matching New* method creates. A
        /// type that does not implement the expected interface makes that New* method throw.
        /// </summary>
        public abstract Type TypeAdapter();
        public abstract Type TypeCommand();
        public abstract Type TypeConnection();
        public abstract Type TypeParameter();
        public abstract Type TypeTransaction();
        public abstract Type TypeDataReader();

        #endregion


        #region Abstract Driver Member
        public abstract object Clone();
        public abstract bool DbErrorManagerIsAvailable { get; }
        public abstract bool DataBaseEngineIsAvailable { get; }
        #endregion




        #region Func
        /// <param name="type"></param>
        /// <param name="fctName"></param>
        /// <param name="interfaceName"></param>
        private void ErreurNewInstance(Type type, string fctName, string interfaceName)
        {
            string _ErrType;

            // Chooses the message. For example, NewCommand with a configured type that is not a
            // command gives "NewCommand : Le type <full name> ne possède pas l'interface
            // IDbCommand...".
            if (type != null)
            {
                _ErrType = STRUtils.Format(cst_ErrType, type.FullName, interfaceName);
            }
            else
            {
                _ErrType = STRUtils.Format(cst_TypeNull, interfaceName);
            }

            // Always throws, so every New* caller reaches its return only with a non-null instance
            // of the requested interface.
            throw new ITCException(fctName + " : " + _ErrType);
        }



        /// <summary>
        /// Returns null unless a subclass overrides it; DataBaseEngineIsAvailable tells callers
        /// whether an engine exists.
        /// </summary>
        public virtual IDataBaseEngine NewDataBaseEngine()
        {
            return null;
        }

   
        public virtual IDbCommand NewCommand()
        {
            IDbCommand _UneCommand;

            // The "as" cast gives null for an instance of the wrong type, which is reported the
            // same way as a failed creation.
            _UneCommand = ClassUtils.NewInstance(this.TypeCommand()) as IDbCommand;

            if (_UneCommand == null)
            {
                // TypeCommand() is queried again only to name the type in the error message.
                this.ErreurNewInstance(TypeCommand(), "NewCommand", "IDbCommand");
            }


            return _UneCommand;
        }


        public virtual IDbConnection NewConnection()
        {
            IDbConnection _UnConenction;

            _UnConenction = ClassUtils.NewInstance(this.TypeConnection()) as IDbConnection;

            if (_UnConenction == null)
            {
                this.ErreurNewInstance(TypeConnection(), "NewConnection", "IDbConnection");
            }


            return _UnConenction;

        }


        public virtual IDbDataParameter NewParameter()
        {
            IDbDataParameter _UnParametre;

            _UnParametre = ClassUtils.NewInstance(this.TypeParameter()) as IDbDataParameter;

            if (_UnParametre == null)
            {
                this.ErreurNewInstance(TypeParameter(), "NewParameter", "IDbDataParameter");
            }

            return _UnParametre;

        }

        public virtual IDbDataAdapter NewAdapter()
        {
            IDbDataAdapter _UnAdapter;


            _UnAdapter = ClassUtils.NewInstance(this.TypeAdapter()) as IDbDataAdapter;

            if (_UnAdapter == null)
            {
                this.ErreurNewInstance(this.TypeAdapter(), "NewAdapter", "IDbDataAdapter");
            }


            return _UnAdapter;
        }


        public virtual IDbTransaction NewTransaction()
        {
            IDbTransaction _UneTransaction;

            _UneTransaction = ClassUtils.NewInstance(this.TypeTransaction()) as IDbTransaction;

            if (_UneTransaction == null)
            {
                this.ErreurNewInstance(this.TypeTransaction(), "NewTransaction", "IDbTransaction");
            }

            return _UneTransaction;
        }


        public virtual IDataReader NewDataReader()
        {
            IDataReader _UnDataReader;

            // Same pattern as the other factories: the reader type must produce an IDataReader or
            // the call throws.
            _UnDataReader = ClassUtils.NewInstance(this.TypeDataReader()) as IDataReader;

            if (_UnDataReader == null)
            {
                this.ErreurNewInstance(this.TypeDataReader(), "NewDataReader", "IDataReader");
            }



            return _UnDataReader;
        }


        #endregion
        #region Implement IITCDriver Member
        /// <summary>
        /// Type created by NewDBDialecte; it must implement IITCDBDialecte.
        /// </summary>
        public abstract Type TypeDBDialecte();

        public Interfaces.IITCDBDialecte NewDBDialecte()
        {
            Interfaces.IITCDBDialecte _UnDBDialecte;

            _UnDBDialecte = ClassUtils.NewInstance(this.TypeDBDialecte()) as Interfaces.IITCDBDialecte;

            if (_UnDBDialecte == null)
            {
                this.ErreurNewInstance(this.TypeDBDialecte(), "NewDBDialect", "IITCDBDialecte");
            }

            return _UnDBDialecte;

        }



        #endregion

        #region Implement IITCDriver Member

        public abstract Type TypeDbErrorManager();
        public IITCDbErrorManager NewDbErrorManager()
        {
            // When this is false, TypeDbErrorManager is never queried or instantiated, so it may
            // return null in that case.
            if (this.DbErrorManagerIsAvailable == true)
            {
                IITCDbErrorManager _UnDbErrorManager;

                _UnDbErrorManager = ClassUtils.NewInstance(this.TypeDbErrorManager()) as IITCDbErrorManager;

                if (_UnDbErrorManager == null)
                {
                    this.ErreurNewInstance(this.TypeDbErrorManager(), "NewDbErrorManager", "IITCDbErrorManager");
                }
                return _UnDbErrorManager;
            }

            // Null tells callers that this driver offers no error manager, and they must check for
            // it.
            return null;
        }







        #endregion





    }



}
