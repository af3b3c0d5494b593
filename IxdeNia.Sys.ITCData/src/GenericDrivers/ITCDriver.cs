/*
 * Concrete driver that stores seven types in fields and returns them from the Type* overrides, so
 * the inherited New* factories create instances of those types. The types are given either
 * directly or taken from the runtime types of sample instances. Both internal constructors go
 * through the overridable InitialisationDriver. This driver reports neither a database engine nor
 * an error manager.
 */
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using System.Data;
using System;

namespace IxdeNia.Sys.ITCData.GenericDrivers
{



    /// <summary>
    /// Regroupe différentes classes utiles à un bibliothèque d'accès aux bd.
    /// </summary>
    public class ITCDriver : ITCAbstractDriver
    {

        /// <summary>
        /// These seven fields are the only state of the driver; they stay null until
        /// InitialisationDriver runs.
        /// </summary>
        private Type typeAdapter;
        private Type typeCommand;
        private Type typeConnection;
        private Type typeParameter;
        private Type typeTransaction;
        private Type typeDataReader;
        private Type typeDBDialecte;
        #region Constructor

        /// <summary>
        /// Leaves every type null. A subclass using this constructor must call InitialisationDriver
        /// or override the Type* methods before any New* call.
        /// </summary>
        protected ITCDriver() { }


        /// <param name="typeAdapter"></param>
        /// <param name="typeCommand"></param>
        /// <param name="typeConnection"></param>
        /// <param name="typeParameter"></param>
        /// <param name="typeTransaction"></param>
        /// <param name="typeDataReader"></param>
        /// <param name="typeDBDialecte"></param>
        internal ITCDriver(Type typeAdapter, Type typeCommand, Type typeConnection, Type typeParameter,
            Type typeTransaction, Type typeDataReader, Type typeDBDialecte)
        {
            // The types are stored as given, without checks. Because InitialisationDriver is
            // virtual, a subclass override runs here before the subclass's own constructor body.
            InitialisationDriver(typeAdapter, typeCommand, typeConnection, typeParameter, typeTransaction, typeDataReader, typeDBDialecte);
        }


        /// <param name="Adapter"></param>
        /// <param name="Command"></param>
        /// <param name="Connection"></param>
        /// <param name="Parameter"></param>
        /// <param name="Transaction"></param>
        /// <param name="DataReader"></param>
        /// <param name="DBDialecte"></param>
        internal ITCDriver(IDbDataAdapter Adapter, IDbCommand Command, IDbConnection Connection, IDbDataParameter Parameter,
                                IDbTransaction Transaction, IDataReader DataReader, IITCDBDialecte DBDialecte)
        {
            // Only the GetType() of each sample is kept; the samples themselves are not stored. A
            // null argument throws NullReferenceException here.
            InitialisationDriver(Adapter.GetType(), Command.GetType(), Connection.GetType(), Parameter.GetType(),
                                              Transaction.GetType(), DataReader.GetType(), DBDialecte.GetType());
        }

        #endregion

        #region Implement ITCAbstractDriver Member

        /// <param name="typeAdapter"></param>
        /// <param name="typeCommand"></param>
        /// <param name="typeConnection"></param>
        /// <param name="typeParameter"></param>
        /// <param name="typeTransaction"></param>
        /// <param name="typeDataReader"></param>
        /// <param name="typeDBDialecte"></param>
        protected virtual void InitialisationDriver(Type typeAdapter, Type typeCommand, Type typeConnection, Type typeParameter,
            Type typeTransaction, Type typeDataReader, Type typeDBDialecte)
        {
            this.typeAdapter = typeAdapter;
            this.typeCommand = typeCommand;
            this.typeConnection = typeConnection;
            this.typeParameter = typeParameter;
            this.typeTransaction = typeTransaction;
            this.typeDataReader = typeDataReader;
            this.typeDBDialecte = typeDBDialecte;

        }


		public override object Clone()
		{
			// The clone is of the driver's own class and shares the same Type references, so its
			// instances are created exactly as in the original.
			return MemberwiseClone();

		}

        #endregion






        public override bool DataBaseEngineIsAvailable
        {
            get
            {
                // Fixed to false, which matches the null returned by the inherited
                // NewDataBaseEngine.
                return false;

            }
        }

        public override Type TypeAdapter()
        {
         return this.typeAdapter;
        }

        public override Type TypeCommand()
        {
            return this.typeCommand;
        }

        public override Type TypeConnection()
        {
            return this.typeConnection;
        }

        public override Type TypeParameter()
        {
            return this.typeParameter;
        }

        public override Type TypeTransaction()
        {
            return this.typeTransaction;
        }

        public override Type TypeDataReader()
        {
            return this.typeDataReader;
        }

        public override Type TypeDBDialecte()
        {
            return this.typeDBDialecte;
        }




        public override bool DbErrorManagerIsAvailable
        {
            get { return false; }
        }

        /// <summary>
        /// Because DbErrorManagerIsAvailable is false, NewDbErrorManager returns null without
        /// asking for this type, so the null here is never instantiated.
        /// </summary>
        public override Type TypeDbErrorManager()
        {
            return null;
        }
    }
}
