/*
 * Wraps a stored procedure name as a command for the base class. CommandText and TableName both
 * return the name given to the constructor, and Commande reports CommandType.StoredProcedure, so
 * the provider calls the procedure by name instead of running the string as SQL text.
 */
using System;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
	/// <summary>
	/// ITCSQLStoredProcedure.
	/// </summary>
	[Serializable()]
	public sealed class ITCSQLStoredProcedure : ITCAbstractCommande, IITCSQLStoredProcedure
    {
        #region fields
        /// <summary>
        /// Set only in the constructor and never changed, so a different procedure needs a new
        /// instance.
        /// </summary>
        private string procedureName;
        #endregion

        #region constructor
        public ITCSQLStoredProcedure(string procedureName)
            : base()
        {
            this.procedureName = procedureName;
        }
        #endregion

        #region property

        public string ProcedureName
        {
            get
            {
                return procedureName;
            }
        }

        public override string CommandText
        {
            get
            {
                return procedureName;
            }
        }

        public override CommandType Commande
        {
            get
            {
                return CommandType.StoredProcedure;
            }
        }

        public override ITCTypeRequete TypeRequete
        {
            get
            {
                return ITCTypeRequete.tr_StoredProcedure;
            }
        }

        /// <summary>
        /// No table is involved, so the procedure name stands in wherever the base class asks for a
        /// table name.
        /// </summary>
        public override string TableName
        {
            get
            {
                return procedureName;
            }
        }
        #endregion

	}
}
