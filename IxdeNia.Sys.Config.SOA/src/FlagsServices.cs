/*
 * Configuration section named FlagsService that groups flag entries into five collections: one per
 * assembly name, and one each for the Socle, Entreprise, Application and Client service levels.
 * ITCProxyFlagsService loads the section by name and reads the four level collections through
 * IFlagsServices. The per-assembly collection is exposed on this class, and the proxy casts the
 * loaded section to FlagsServices to reach it.
 */
using System.ComponentModel;
using System.Configuration;
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Config.SOA.Interfaces;
using IxdeNia.Sys.Config.SOA.ServicesEntreprise;
using IxdeNia.Sys.Config.SOA.ServicesApplication;
using IxdeNia.Sys.Config.SOA.ServicesClient;
using IxdeNia.Sys.Config.SOA.ServicesSocle;

namespace IxdeNia.Sys.Config.SOA
{
    public class FlagsServices : ConfigurationSection, IFlagsServices
    {
		#region Static
        /// <summary>
        /// Name under which ITCProxyFlagsService loads this section; the other constants are the
        /// element names of the five child collections.
        /// </summary>
        public const string cst_NameSectionFlagsService = "FlagsService";

        public const string cst_p_ApplicationFlags = "ApplicationFlags";
        public const string cst_p_EntrepriseFlags = "EntrepriseFlags";
        public const string cst_p_ClientFlags = "ClientFlags";
        public const string cst_p_SocleFlags = "SocleFlags";
        public const string cst_p_NameAssemblyFlags = "NameAssemblyFlags";

        private static readonly ConfigurationProperty p_FlagNameAssemblyCollection;
        private static readonly ConfigurationProperty p_FlagApplicationCollection;
        private static readonly ConfigurationProperty p_FlagEntrepriseCollection;
        private static readonly ConfigurationProperty p_FlagClientCollection;
        private static readonly ConfigurationProperty p_FlagSocleCollection;
        private static ConfigurationPropertyCollection properties;
		
        /// <summary>
        /// Creates one ConfigurationProperty per collection type with
        /// ConfigurationPropertyOptions.None, so none is required and any of the five elements may
        /// be left out of the file.
        /// </summary>
        static FlagsServices()
		{
			properties = new ConfigurationPropertyCollection();
           
            // The type given to each property is the collection class the runtime instantiates
            // when it reads that element.
            p_FlagNameAssemblyCollection = new ConfigurationProperty(cst_p_NameAssemblyFlags, typeof(NameAssemblyFlagServiceCollection), null, ConfigurationPropertyOptions.None);
            p_FlagEntrepriseCollection = new ConfigurationProperty(cst_p_EntrepriseFlags, typeof(EntFlagServiceCollection), null, ConfigurationPropertyOptions.None);
            p_FlagApplicationCollection = new ConfigurationProperty(cst_p_ApplicationFlags, typeof(AppFlagServiceCollection), null, ConfigurationPropertyOptions.None);
            p_FlagClientCollection = new ConfigurationProperty(cst_p_ClientFlags, typeof(ClientFlagServiceCollection), null, ConfigurationPropertyOptions.None);
            p_FlagSocleCollection = new ConfigurationProperty(cst_p_SocleFlags, typeof(SocleFlagServiceCollection), null, ConfigurationPropertyOptions.None);

            properties.Add(p_FlagNameAssemblyCollection);
            properties.Add(p_FlagSocleCollection);
            properties.Add(p_FlagEntrepriseCollection);
            properties.Add(p_FlagApplicationCollection);
            properties.Add(p_FlagClientCollection);
		}
		#endregion
        #region propriétés
        /// <summary>
        /// Each getter reads through its static ConfigurationProperty rather than by name, and
        /// casts to the collection type declared for it in the static constructor.
        /// </summary>
        [ConfigurationProperty(cst_p_NameAssemblyFlags, IsKey = false, DefaultValue = null, IsDefaultCollection = false)]
        public NameAssemblyFlagServiceCollection NameAssemblyFlags
        {
            get { return (NameAssemblyFlagServiceCollection)this[p_FlagNameAssemblyCollection]; }
        }
        [ConfigurationProperty(cst_p_SocleFlags, IsKey = false, DefaultValue = null, IsDefaultCollection = false)]
        public SocleFlagServiceCollection SocleFlags
        {
            get { return (SocleFlagServiceCollection)this[p_FlagSocleCollection]; }
        }
        [ConfigurationProperty(cst_p_EntrepriseFlags, IsKey = false, DefaultValue = null, IsDefaultCollection = false)]
        public EntFlagServiceCollection EntrepriseFlags
        {
            get { return (EntFlagServiceCollection)this[p_FlagEntrepriseCollection]; }
        }
        [ConfigurationProperty(cst_p_ApplicationFlags, IsKey = false, DefaultValue = null, IsDefaultCollection = false)]
        public AppFlagServiceCollection ApplicationFlags
        {
            get { return (AppFlagServiceCollection)this[p_FlagApplicationCollection]; }
        }
        [ConfigurationProperty(cst_p_ClientFlags, IsKey = false, DefaultValue = null, IsDefaultCollection = false)]
        public ClientFlagServiceCollection ClientFlags
        {
            get { return (ClientFlagServiceCollection)this[p_FlagClientCollection]; }
        }
        #endregion
        #region Impl Dee IFlagsServices
        /// <summary>
        /// These explicit implementations hand out the four level collections under their interface
        /// types. NameAssemblyFlags has no counterpart among them, and ITCProxyFlagsService reaches
        /// it through a cast to FlagsServices. A loaded section of any other IFlagsServices type
        /// would therefore fail at that cast with InvalidCastException.
        /// </summary>
        IAppFlagServiceCollection IFlagsServices.ApplicationFlags { get { return ApplicationFlags; } }
        IClientFlagServiceCollection IFlagsServices.ClientFlags { get { return ClientFlags; } }
        IEntFlagServiceCollection IFlagsServices.EntrepriseFlags { get { return EntrepriseFlags; } }
        ISocleFlagServiceCollection IFlagsServices.SocleFlags { get { return SocleFlags; } }
        #endregion
    }
}
