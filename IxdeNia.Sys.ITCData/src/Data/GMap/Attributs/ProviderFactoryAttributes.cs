using System;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    /// <summary>
    /// Class of the factory that reads the data of a mapped class (IITCFactoryProviderReadData).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class FactoryProviderReadDataAttribute : ITCBaseAttribute
    {
        private readonly Type typeFactory;

        public FactoryProviderReadDataAttribute(Type typeFactory)
        {
            this.typeFactory = typeFactory;
        }

        /// <summary>
        /// New instance of the factory
        /// </summary>
        public IITCFactoryProviderReadData FactoryProviderReadData
        {
            get { return (IITCFactoryProviderReadData)ClassUtils.NewInstance(typeFactory); }
        }
    }

    /// <summary>
    /// Class of the factory that builds the SQL commands of a mapped class (IITCFactoryProviderSQLCommande).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class FactoryProviderSQLCommandeAttribute : ITCBaseAttribute
    {
        private readonly Type typeFactory;

        public FactoryProviderSQLCommandeAttribute(Type typeFactory)
        {
            this.typeFactory = typeFactory;
        }

        /// <summary>
        /// New instance of the factory
        /// </summary>
        public IITCFactoryProviderSQLCommande FactoryProviderSQLCommande
        {
            get { return (IITCFactoryProviderSQLCommande)ClassUtils.NewInstance(typeFactory); }
        }
    }

    /// <summary>
    /// Class (IITCManagerPrimaryKeys) generating the primary keys of a mapped class, inside the
    /// insert's transaction when EncapsuleTransaction is set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ManagerPrimaryKeyAttribute : ITCBaseAttribute
    {
        private readonly Type managerPrimaryKey;
        private bool encapsuleTransaction;

        public ManagerPrimaryKeyAttribute(Type managerPrimaryKey)
        {
            this.managerPrimaryKey = managerPrimaryKey;
        }

        public Type ManagerPrimaryKey
        {
            get { return managerPrimaryKey; }
        }

        public bool EncapsuleTransaction
        {
            get { return encapsuleTransaction; }
            set { encapsuleTransaction = value; }
        }
    }
}
