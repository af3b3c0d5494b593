/*
 * Configuration section read under the name EnvironnementConfQuery by ManagerConfigQuery. It holds
 * the required default manager, an optional collection of named managers and an optional
 * collection of connecteurs that map a class full name to a manager name. ManagerConfigQuery works
 * in multi-manager mode only when the section exists and ManagerConfQuery has elements; the
 * explicit interface members let it read all three through interfaces only.
 */
using System.Configuration;
using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	#region ITCEnvironnementConfQuery
	/// <summary>
	/// Configuration pour la connection des éléments
	/// </summary>
	public sealed class ITCEnvironnementConfQuery : ConfigurationSection, IITCEnvironnementConfQuery
	{
        #region Define, Variables
        /// <summary>
        /// Section name passed to GetApplicationSection; changing it means renaming the section in
        /// every configuration file.
        /// </summary>
        public const string cst_EnvironnementConfQuery = "EnvironnementConfQuery";
        internal const string cst_P_DefautManager = "DefautManager";
        internal const string cst_P_ManagerConfQuery = "ManagerConfQuery";
        internal const string cst_P_ConnecteurManagerQuery = "ConnecteurManagerQuery";
        private static ConfigurationPropertyCollection propertyCollection;
        private static ConfigurationProperty p_DefautManager;
        private static ConfigurationProperty p_ManagerConfQuery;
        private static ConfigurationProperty p_ConnecteurManagerQuery;
        #endregion

        #region Constructeur
		public ITCEnvironnementConfQuery () 
		{
		}
        #endregion

        #region Constructeur Static
        static ITCEnvironnementConfQuery()
        {
            propertyCollection = new ConfigurationPropertyCollection();

            // DefautManager is marked IsRequired, so a section without that element fails when it
            // is loaded; the two collections are optional.
            p_DefautManager = new ConfigurationProperty(cst_P_DefautManager, typeof(ITCInfosManagerConfigQuery), null, ConfigurationPropertyOptions.IsRequired);
            p_ManagerConfQuery = new ConfigurationProperty(cst_P_ManagerConfQuery, typeof(ITCInfosManagerConfigQueryCollection), null, ConfigurationPropertyOptions.None);
            p_ConnecteurManagerQuery = new ConfigurationProperty(cst_P_ConnecteurManagerQuery, typeof(ITCInfosConnecteurManagerQueryCollection), null, ConfigurationPropertyOptions.None);

            propertyCollection.Add(ITCEnvironnementConfQuery.p_DefautManager);
            propertyCollection.Add(ITCEnvironnementConfQuery.p_ManagerConfQuery);
            propertyCollection.Add(ITCEnvironnementConfQuery.p_ConnecteurManagerQuery);
        }
        #endregion

        #region Propriété

        #region DefautManager
        /// <summary>
        /// Its settings become ManagerConfigQuery's default connecteur, and its Name is what
        /// connecteur entries are compared against to select the default.
        /// </summary>
        [ConfigurationProperty(cst_P_DefautManager, IsKey = false, IsRequired = true, IsDefaultCollection = false)]
        public ITCInfosManagerConfigQuery DefautManager
        {
            get { return (ITCInfosManagerConfigQuery)base[p_DefautManager]; }
            set { base[p_DefautManager] = value; }
        }
        #endregion

        #region ManagerConfQuery
        /// <summary>
        /// Managers keyed by Name; a connecteur's NameManager is looked up here, and a non-default
        /// name missing from it makes ManagerConfigQuery throw.
        /// </summary>
        [ConfigurationProperty(cst_P_ManagerConfQuery, IsKey = false, DefaultValue = null, IsDefaultCollection = false)]
        public ITCInfosManagerConfigQueryCollection ManagerConfQuery
        {
            get { return (ITCInfosManagerConfigQueryCollection)base[p_ManagerConfQuery]; }
        }
        #endregion

        #region ConnecteurManagerQuery
        /// <summary>
        /// Connecteurs keyed by class full name; ManagerConfigQuery looks up the requested
        /// Type.FullName here and falls back to the default manager when nothing is found.
        /// </summary>
        [ConfigurationProperty(cst_P_ConnecteurManagerQuery, IsKey = false, DefaultValue = null, IsDefaultCollection = false)]
        public ITCInfosConnecteurManagerQueryCollection ConnecteurManagerQuery
        {
            get { return (ITCInfosConnecteurManagerQueryCollection)base[p_ConnecteurManagerQuery]; }
        }
        #endregion

        #endregion

        #region Surcharge IITCEnvironnementConfQuery

        IITCInfosConnecteurManagerQueryCollection IITCEnvironnementConfQuery.ConnecteurManagerQuery
        {
            get{return this.ConnecteurManagerQuery;}
        }

        IITCInfosManagerConfigQuery IITCEnvironnementConfQuery.DefautManager
        {
            get
            {
                return this.DefautManager;
            }
        }

        IITCInfosManagerConfigQueryCollection IITCEnvironnementConfQuery.ManagerConfQuery
        {
            get { return this.ManagerConfQuery; }
        }

        #endregion
    }
	#endregion ITCEnvironnementConfQuery
}
