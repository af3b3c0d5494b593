/*
 * Configuration entry for one named proxy: a required proxy type, given by name and checked by the
 * proxy validator, plus the Name property shared from ITCAbstractVarEnvironnement.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Config.Helper;

namespace IxdeNia.Sys.OxIO.Configuration
{
    public sealed class ITCTypeProxyVarEnvironnement : ITCAbstractVarEnvironnement
    {
        internal const string cst_TypeOfProxy   = "TypeOfProxy";
        /// <summary>
        /// Declared above _Properties, so text-order static initialization has set it before
        /// InitVarEnvironnement puts it in the collection.
        /// </summary>
        private static ConfigurationProperty p_TypeOfProxy = new ConfigurationProperty(cst_TypeOfProxy, typeof(Type), null, InternalIOEnvironnementUtils.ConverterType, InternalIOEnvironnementUtils.ValidatorTypeOfProxyDirInfo, ConfigurationPropertyOptions.IsRequired);
        static ConfigurationPropertyCollection InitVarEnvironnement()
        {
            return new ConfigurationPropertyCollection
                       {
                           p_TypeOfProxy,
                           ITCAbstractVarEnvironnement.p_Name
                       };
        }
        private static ConfigurationPropertyCollection _Properties = InitVarEnvironnement();

        #region Proprietés

        /// <summary>
        /// Returns the shared static collection built by InitVarEnvironnement.
        /// </summary>
        protected  override  ConfigurationPropertyCollection Properties
        {
            get { return _Properties; }
        }

        [ConfigurationProperty(cst_TypeOfProxy, IsRequired = true, IsKey = false, DefaultValue = null)]
        [TypeConverter(typeof(ITCTypeNameConverter))] 
        [System.Configuration.CallbackValidatorAttribute(CallbackMethodName = "DoValidatorCallback_TypeOfProxyDirInfo", Type = typeof(InternalIOEnvironnementUtils))]
        public Type TypeOfProxy
        {
            // Reads and writes go through the base indexer keyed by p_TypeOfProxy. The property is
            // required and has no default.
            get { return (Type)base[p_TypeOfProxy]; }  set { base[p_TypeOfProxy] = value; } 
        }

        #endregion
    }
}
