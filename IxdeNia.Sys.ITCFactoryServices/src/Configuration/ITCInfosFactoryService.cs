/*
 * Describes a factory-service entry and its collection. ITCInfosFactoryService adds a
 * SOACompilation flag to the shared ITCInfosElement schema. Defaut builds the built-in entry named
 * by DefautFactoryService, which is also the default factory name of ITCInfosService entries. The
 * collection class exposes its inherited add, remove, clear, lookup and indexer through the
 * IITCConfigurationElementCollection interface, casting interface-typed items to the concrete
 * element after Validate.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Utils.Classes.Configuration;

using IxdeNia.Sys.ITCFactoryServices.Classes;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace IxdeNia.Sys.ITCFactoryServices.Configuration
{
    public sealed class ITCInfosFactoryService : ITCInfosElement, IITCInfosFactoryServices
    {
        
        #region attributs
        private const String cst_p_SOACompilation = "SOACompilation";
        private static readonly ConfigurationProperty p_SOACompilation;

        /// <summary>
        /// Name of the built-in factory; ITCInfosService uses it as the default for
        /// NameFactoryServices, so service entries that name no factory refer to the element Defaut
        /// returns.
        /// </summary>
        internal const String DefautFactoryService = "ITCFactoryServices";

        #endregion

        #region constructeur
        /// <summary>
        /// Adds SOACompilation to the base class's shared collection, so once this has run the
        /// property is part of the schema that every ITCInfosElement-derived instance returns from
        /// Properties.
        /// </summary>
        static ITCInfosFactoryService()
        {
            p_SOACompilation = new ConfigurationProperty(cst_p_SOACompilation,
                typeof(Boolean),
                true,
                ConfigurationPropertyOptions.None);

            ITCInfosElement.PropertyCollection.Add(p_SOACompilation);
        }
        public ITCInfosFactoryService()
            : base()
        { }
        #endregion

        #region accesseur static

        /// <summary>
        /// Builds the default entry in code rather than from configuration: the
        /// DefautFactoryServices class behind IITCFactoryServices, persistent, with the
        /// SOACompilation value the caller passes. Calling this static method runs the static
        /// constructor first, so p_SOACompilation exists before the initializer sets it.
        /// </summary>
        internal static ITCInfosFactoryService Defaut(Boolean in_SOACompilation)
        {
            return new ITCInfosFactoryService()
            {
                Name = ITCInfosFactoryService.DefautFactoryService,
                ClassFullName = typeof(DefautFactoryServices),
                IsPersistant = true,
                InterfaceFullName = typeof(IITCFactoryServices),
                SOACompilation = in_SOACompilation
            };
        }
        #endregion

        #region IITCInfosFactoryService membres

        [ConfigurationProperty(cst_p_SOACompilation, DefaultValue = true)]
        public Boolean SOACompilation
        {
            get { return ((System.Boolean)this[p_SOACompilation]); }
            set { this[p_SOACompilation] = value; }
        }
        #endregion
    }

    public sealed class ITCInfosFactoryServicesCollection : ITCInfosElementCollection<ITCInfosFactoryService>,
                                                            IITCInfosFactoryServicesCollection
    {
        #region Constructeur Static
        static ITCInfosFactoryServicesCollection() { }
        #endregion

        #region Constructeur

        public ITCInfosFactoryServicesCollection() : base() { }

        #endregion

        #region IITCInfosFactoryServicesCollection membres
        
        /// <summary>
        /// Each explicit member below calls the inherited member of the same name. An explicit
        /// implementation cannot be reached through this, so these calls do not recurse.
        /// </summary>
        IITCInfosFactoryServices IITCConfigurationElementCollection<IITCInfosFactoryServices>.GetElementByKey(object key)
        {
            return GetElementByKey(key);
        }
        
        
        /// <summary>
        /// Validate runs on the interface-typed item before the cast, so the cast happens only
        /// after that check has passed.
        /// </summary>
        void IITCConfigurationElementCollection<IITCInfosFactoryServices>.Add(IITCInfosFactoryServices item)
        {
            Validate(item);
            this.Add((ITCInfosFactoryService)item);
            
        }
        
        void IITCConfigurationElementCollection<IITCInfosFactoryServices>.Clear()
        {
            this.Clear();
        }

        void IITCConfigurationElementCollection<IITCInfosFactoryServices>.Remove(IITCInfosFactoryServices item)
        {
            Validate(item);
            this.Remove((ITCInfosFactoryService)item);
        }

        /// <summary>
        /// The getter returns the stored element as is; only the setter validates and casts.
        /// </summary>
        IITCInfosFactoryServices IITCConfigurationElementCollection<IITCInfosFactoryServices>.this[int index]
        {
	        get
            {
                return base[index];
            }
            set
            {
                Validate(value);
                base[index] = (ITCInfosFactoryService)value;
            }
        }
        #endregion
    }
}
