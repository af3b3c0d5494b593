/*
 * Configuration element for one assembly. It holds a required key, NameAssembly, checked by
 * ITCTypeNameValidator and read through the upper-trim converter, and a collection of FlagService
 * entries. ITCProxyFlagsService first finds this element by assembly name in NameAssemblyFlags,
 * then looks the flag up in its Flags collection.
 */
using System.ComponentModel;
using System.Configuration;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.Config.SOA.Interfaces;

namespace IxdeNia.Sys.Config.SOA
{
    public sealed class NameAssemblyFlagService : ITCConfigurationElement
	{
		#region Static
		internal const string cst_NameSpace = "NameAssembly";
        internal const string cst_Flags = "Flags";
        
        private static ConfigurationProperty p_NameAssembly;
		private static readonly ConfigurationProperty p_FlagCollection;

		private static ConfigurationValidatorBase nameValidator;
		private static TypeConverter nameConverter;

		private static ConfigurationPropertyCollection propertyCollection;

		/// <summary>
		/// As in AbstractFlagService, builds the validator and converter first and keeps every
		/// definition in static fields shared by all instances.
		/// </summary>
		static NameAssemblyFlagService()
		{
			propertyCollection = new ConfigurationPropertyCollection();

			nameValidator = new ITCTypeNameValidator();
			nameConverter = new ITCUpperTrimStringConverter();
		
			p_NameAssembly = new ConfigurationProperty(cst_NameSpace, typeof(string), null, nameConverter, nameValidator, ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);	
            // The flag collection is marked as the default collection, so its entries can be
            // written directly inside this element.
            p_FlagCollection = new ConfigurationProperty(cst_Flags, typeof(FlagServiceServiceCollection), null, ConfigurationPropertyOptions.IsDefaultCollection);
			
			propertyCollection.Add(p_NameAssembly);
			propertyCollection.Add(p_FlagCollection);
		}
		#endregion
		#region Constructeurs
        /// <summary>
		/// Constructeur
		/// </summary>
        public NameAssemblyFlagService()
        {
        }
        #endregion
        #region membres de connfig
        /// <summary>
        /// Returning the static collection makes the runtime use these two definitions for reading
        /// and writing.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties { get { return propertyCollection; } }
        #endregion
        #region propriétés
        [TypeNameValidator]
        [ConfigurationProperty(cst_Flags, IsRequired = true, IsKey = true, DefaultValue = null)]
        [TypeConverter(typeof(ITCUpperTrimStringConverter))]
        public string NameAssembly
        {
            get { return (string)this[p_NameAssembly]; }
            set { this[p_NameAssembly] = value; }
        }
        [ConfigurationProperty(cst_Flags, IsKey = false, DefaultValue = null, IsDefaultCollection = false)]
        public FlagServiceServiceCollection Flags
        {
            get { return (FlagServiceServiceCollection)this[p_FlagCollection]; }
        }
        #endregion
    }
    
}
