/*
 * Defines the configuration section that holds the whole SOA environment: a Factories collection
 * of factory entries, a Services collection of service entries, and two flags, SOACompilation and
 * Debug, both defaulting to true. Unlike the elements, it keeps its own static property
 * collection, so properties added to ITCInfosElement's schema do not appear here. The section also
 * answers the IITCInfosElement interface with fixed values, naming itself ITCSOAEnvironnement and
 * pointing at IITCSOAEnvironnement. As a result, code written against info elements can read it
 * like one.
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
    public sealed class ITCInfosSOAEnvironnement : ITCConfigurationSection , IITCInfosSOAEnvironnement
    {
        #region attributs


        /// <summary>
        /// Le nom de la section dans le fichier config
        /// </summary>
        public const String Cst_NameSectionSOAEnvirronement = "SOAEnvirronement";


        public const String cst_p_SOADebug = "Debug";


        private const String cst_p_Factories = "Factories";
        private const String cst_p_Services = "Services";
        private const String cst_p_SOACompilation = "SOACompilation";
        
        
        
        private static readonly ConfigurationProperty p_InfosServicesCollection;
        private static readonly ConfigurationProperty p_InfosFactoryServicesCollection;
        private static readonly ConfigurationProperty p_SOACompilation;
        private static readonly ConfigurationProperty p_SOADebug;
        
        /// <summary>
        /// Set by its field initializer, which runs before the static constructor body, so the Add
        /// calls there find a live collection.
        /// </summary>
        private static ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

        internal const String cst_NameSOAEnvironnement = "ITCSOAEnvironnement";
        #endregion

        #region constructeur
        
        static ITCInfosSOAEnvironnement()
        {
            p_SOACompilation = new ConfigurationProperty(cst_p_SOACompilation,
                                                         typeof(Boolean),
                                                         true,
                                                         ConfigurationPropertyOptions.None);
            
            // Factories is an ordinary collection property: its entries sit under a child element
            // named Factories.
            p_InfosFactoryServicesCollection = 
                        new ConfigurationProperty(  cst_p_Factories,
                                                    typeof(ITCInfosFactoryServicesCollection),
                                                    null,
                                                    ConfigurationPropertyOptions.None);
            
            // IsDefaultCollection lets service entries appear directly under the section element,
            // without a Services wrapper element.
            p_InfosServicesCollection = 
                        new ConfigurationProperty(  cst_p_Services,
                                                    typeof(ITCInfosServiceCollection),
                                                    null,
                                                    ConfigurationPropertyOptions.IsDefaultCollection);
            
            // Debug reads as true when the attribute is omitted.
            p_SOADebug = new ConfigurationProperty( cst_p_SOADebug,
                                                    typeof(Boolean),
                                                    true,
                                                    ConfigurationPropertyOptions.None);
            properties.Add(p_InfosFactoryServicesCollection);
            properties.Add(p_InfosServicesCollection);
            properties.Add(p_SOACompilation);
            properties.Add(p_SOADebug);
            
        }
        
        public ITCInfosSOAEnvironnement()
            : base()
        { }
        
        /// <summary>
        /// Returning this section's own collection means only the four properties registered above
        /// are read from or written to the section.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }
        #endregion

        #region IITCInfosSOAEnvironnement membres


        [ConfigurationProperty(cst_p_SOADebug, DefaultValue = true)]
        public Boolean Debug
        {
            get { return ((System.Boolean)this[p_SOADebug]); }
            set { this[p_SOADebug] = value; }
        }

        [ConfigurationProperty(cst_p_SOACompilation, DefaultValue = true)]
        public Boolean SOACompilation
        {
            get { return ((System.Boolean)this[p_SOACompilation]); }
            set { this[p_SOACompilation] = value; }
        }

        [ConfigurationProperty(cst_p_Services,
                               IsKey=false,
                                DefaultValue=null,
                                IsDefaultCollection = true
                                )]
        public ITCInfosServiceCollection InfosServices
        {
            // The cast relies on the property type registered in the static constructor; there is
            // no setter, so entries change through the collection's own members.
            get
            {
                return ((ITCInfosServiceCollection)this[p_InfosServicesCollection]);
            }
        }

        [ConfigurationProperty(cst_p_Factories,
                               IsKey = false,
                                DefaultValue=null
                                )]
        public ITCInfosFactoryServicesCollection InfosFactories
        {
            get
            {
                return ((ITCInfosFactoryServicesCollection)this[p_InfosFactoryServicesCollection]);
            }
        }

        /// <summary>
        /// Explicit interface members forward to the typed public properties, returning the
        /// concrete collections under their interface types.
        /// </summary>
        IITCInfosFactoryServicesCollection IITCInfosSOAEnvironnement.InfosFactories
        {
            get { return InfosFactories; }
        }

        IITCInfosServiceCollection IITCInfosSOAEnvironnement.InfosServices
        {
            get { return InfosServices; }
        }

        Boolean IITCInfosSOAEnvironnement.Debug
        {
            get { return Debug; }
        }
        #endregion

        #region IITCInfosElement membres

        /// <summary>
        /// Fixed identity for the section when it is seen as an info element: the name from
        /// cst_NameSOAEnvironnement, no implementing class, persistent, and IITCSOAEnvironnement as
        /// its interface.
        /// </summary>
        string IITCInfosElement.Name
        {
            get { return ITCInfosSOAEnvironnement.cst_NameSOAEnvironnement; }
        }

        Type IITCInfosElement.ClassFullName
        {
            // Callers reading ClassFullName through IITCInfosElement get null for this section.
            get { return null; }
        }

        Boolean IITCInfosElement.IsPersistant
        {
            get { return true; }
        }

        Type IITCInfosElement.InterfaceFullName
        {
            get { return typeof(IITCSOAEnvironnement); }
        }
        #endregion
       
    }
}
