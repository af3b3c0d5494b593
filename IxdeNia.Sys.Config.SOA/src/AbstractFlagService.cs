/*
 * Defines the configuration schema shared by every flag entry: a required key Flag and a required
 * NameService, both read through the upper-trim converter and the alphanumeric validator. It also
 * defines a generic collection that indexes such entries by Flag. The property definitions live in
 * static fields built once, so every derived element type reads and writes the same
 * ConfigurationProperty objects through the element indexer.
 */
using System.ComponentModel;
using System.Configuration;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.Config.SOA.Interfaces;

namespace IxdeNia.Sys.Config.SOA
{
    public abstract class AbstractFlagService : ITCConfigurationElement, IFlagService
    {
        #region Static
        internal const string cst_Flag = "Flag";
        internal const string cst_NameService = "NameService";

        private static ConfigurationProperty p_Flag;
		private static ConfigurationProperty p_NameService;

		private static ConfigurationValidatorBase nameValidator;
		private static TypeConverter nameConverter;

		private static ConfigurationPropertyCollection propertyCollection;
        protected static ConfigurationProperty P_NameService { get { return p_NameService; } }
        protected static ConfigurationProperty P_Flag { get { return p_Flag; } }
        protected static ConfigurationPropertyCollection PropertyCollection { get { return propertyCollection; } }
        protected static TypeConverter NameConverter { get { return nameConverter; } }
        protected static ConfigurationValidatorBase NameValidator { get { return nameValidator; } }

        /// <summary>
        /// Builds the validator and converter before the two properties, because each
        /// ConfigurationProperty takes them at construction; both properties share the same two
        /// instances.
        /// </summary>
        static AbstractFlagService()
		{
			propertyCollection = new ConfigurationPropertyCollection();

			nameValidator = new ITCAlphaNumValidator();
			nameConverter = new ITCUpperTrimStringConverter();
		
            // Flag is both required and the key, so an entry without it fails to load, and the
            // collection uses it to tell entries apart.
            p_Flag = new ConfigurationProperty(cst_Flag, typeof(string), null, NameConverter, NameValidator, ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);
            p_NameService = new ConfigurationProperty(cst_NameService, typeof(string), null, NameConverter, NameValidator, ConfigurationPropertyOptions.IsRequired);
			
			propertyCollection.Add(p_Flag);
			propertyCollection.Add(p_NameService);
		}
        #endregion

        #region propriétés
        [AlphaNumValidator]
        [ConfigurationProperty(cst_Flag, IsRequired = true, IsKey = true, DefaultValue = null)]
        [TypeConverter(typeof(ITCUpperTrimStringConverter))]
        public string Flag
        {
            get { return (string)this[p_Flag]; }
			set { this[p_Flag] = value; }
        }
        [AlphaNumValidator]
        [ConfigurationProperty(cst_NameService, IsRequired = true, IsKey = false, DefaultValue = null)]
        [TypeConverter(typeof(ITCUpperTrimStringConverter))]
        public string NameService
        {
            get { return (string)this[p_NameService]; }
			set { this[p_NameService] = value; }
        }

        /// <summary>
        /// Returning the static collection makes the runtime use the two definitions built above
        /// for every subclass.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties { get { return PropertyCollection; } }
        #endregion
    }
    public abstract class AbstractFlagServiceCollection<T> : ITCConfigurationElementCollection<T>,IFlagServiceCollection<T> where T : AbstractFlagService
    {
        #region propriétés
        protected override bool ThrowOnDuplicate{get{return true;}}
		#endregion

		#region Impl
		/// <summary>
		/// Keys entries by their Flag value as converted on load. ITCProxyFlagsService looks them
		/// up with a name normalized through STRUtils.TrimUpperCase, and ThrowOnDuplicate asks for
		/// an error when two entries share a Flag.
		/// </summary>
		protected override object GetElementKey(T element)
		{
			return element.Flag;
		}
		#endregion
    }
}
