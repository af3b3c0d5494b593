/*
 * Abstract base for class-level attributes that map a type to a database table. Derived attributes
 * must pass the table name to the protected string constructor. The base also holds a settable
 * isolation level and the ScopeIdentity flag. Derived classes must implement IsOverride, which is
 * internal, so only types in this assembly can derive from it.
 */
using System;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Utils.Classes;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple=false, Inherited=false)]
    public abstract class BaseMapInfosORAttribute : ITCBaseAttribute
    {
        #region Attributs

        #region privé

        /// <summary>
        /// ScopeIdentity is on unless a usage sets it to false; isolation starts at the enum's
        /// default value.
        /// </summary>
        private bool scopeIdentity = true;
        private bool isManagerTableName;
        private readonly string tableName;
        private TransactionIsolation isolation;
        #endregion privé

        #endregion Attributs

        #region privé
        
        private void CheckTypeContexteTransactionnel(TypeContexteTransactionnel in_TypeContexteTransactionnel)
        {
        
        }

	    #endregion privé

        #region Propriétés
        
        #region publique
        
        public Boolean ScopeIdentity
        {
            get { return scopeIdentity; }
            set { scopeIdentity = value; }
        }
        internal abstract bool IsOverride { get; }

        
        public Boolean IsManagerTableName  { get { return isManagerTableName; } }

        public IxdeNia.Sys.ITCData.Utils.Classes.TransactionIsolation Isolation
        {
            get { return isolation; }
            set { isolation = value; }
        }

        public string TableName { get { return tableName; } }

        #endregion publique

        #endregion Propriétés

        #region Contructeur

        protected BaseMapInfosORAttribute()
        {            
            isManagerTableName = true;
            throw new ITCException("Pas encore implémenté!!!!!");
        }

        /// <summary>
        /// A null or empty table name throws ITCArgNullException, so any attribute built through
        /// this constructor has a non-empty TableName, and the readonly field keeps it that way.
        /// </summary>
        protected BaseMapInfosORAttribute(string tableName)
        {        
            this.tableName = tableName;

            if(STRUtils.IsNullOrEmpty(tableName))
                throw new ITCArgNullException("TableName non définie");
        }
        #endregion Contructeur

    }
}
