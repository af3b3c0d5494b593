/*
 * Configuration section named ProviderEnvironmentInfos that names one required type: the factory
 * that builds the environment infos section. ITCRuntimeEnvironmentInfos reads this section during
 * its own type initialization and instantiates that factory; when the section is absent, the
 * default factory is used.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Config.Helper;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.ITCDiagnostics
{
    public sealed class ITCProviderEnvironmentInfosSection : ConfigurationSection, IITCProviderEnvironmentInfosSection
    {
        #region section name && section properties name

        public const String cst_Section = "ProviderEnvironmentInfos";

        public const String cst_TypeOfFactoryProviderSection = "TypeOfFactoryProviderSection";

        #endregion

        #region properties

        private static ConfigurationPropertyCollection _Properties;
        private static ConfigurationProperty p_TypeOfProviderSection;
        #endregion

        /// <summary>
        /// Runs before the type is first used. It reads
        /// ITCRuntimeEnvironmentInfos.ValidatorTypeOfFactoryProviderSection, which that class sets
        /// before it loads this section.
        /// </summary>
        static ITCProviderEnvironmentInfosSection()
        {
            _Properties = new ConfigurationPropertyCollection();
            // IsRequired makes a declared section without this attribute a configuration error,
            // and the validator rejects a type that does not implement the factory contract.
            p_TypeOfProviderSection = new ConfigurationProperty(cst_TypeOfFactoryProviderSection,
                typeof(Type),
                null,
                StdValidatorsAndConvertersUtils.TypeOfConverter,
                ITCRuntimeEnvironmentInfos.ValidatorTypeOfFactoryProviderSection,
                ConfigurationPropertyOptions.IsRequired);
            _Properties.Add(p_TypeOfProviderSection);
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get { return _Properties; }
        }

        #region done properties

        [ITCCallbackValidator(
                CallbackMethodName = "DoValidatorCallback_TypeOfFactoryProviderSection",
                MethodeType = typeof(ITCRuntimeEnvironmentInfos))]
        [TypeConverter(typeof(IxdeNia.Sys.Config.ITCTypeNameConverter))]
        [ConfigurationProperty(
            cst_TypeOfFactoryProviderSection,
             IsRequired = true,
             IsKey = false,
             DefaultValue = null)]
        public Type TypeOfFactoryProviderSection
        {
            // Indexed by name rather than by p_TypeOfProviderSection; both resolve to the same
            // registered property.
            get { return (Type)this[cst_TypeOfFactoryProviderSection]; }
            set { this[cst_TypeOfFactoryProviderSection] = value; }
        }
        #endregion


    }
}
