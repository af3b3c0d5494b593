/*
 * Configuration section named ITCEnvironmentInfos that carries two trimmed format strings, the
 * provider text type, the filter type and a nested Registries collection. Its property collection
 * is built in code once per type, and the type-valued entries pair a converter with a validator
 * from ITCRuntimeEnvironmentInfos. The Properties override hands that collection to the
 * configuration runtime. The public accessors read and write through the same
 * ConfigurationProperty objects, so the names, types and defaults in effect are those set in
 * initITCEnvironmentInfosSection.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Config.Helper;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCDiagnostics
{
    public sealed class ITCEnvironmentInfosSection : ITCConfigurationSection, IITCEnvironmentInfosSection
    {
        #region static 'n public

        /// <summary>
        /// The key under which the default factory looks this section up in the application
        /// configuration.
        /// </summary>
        public const String SectionName = "ITCEnvironmentInfos";
        #endregion

        #region properties name 'n const

        /// <summary>
        /// Shared by the programmatic property definitions and the accessor attributes, so both
        /// refer to the same configuration names.
        /// </summary>
        private const String cst_P_DefaultFormatEnvironmentInfos = "DefaultFormatEnvironmentInfos";
        private const String cst_P_DefaultTypeOfProviderText = "DefaultTypeOfProviderText";
        private const String cst_P_FilterEnvironmentInfos = "FilterEnvironmentInfos";
        private const String cst_P_FormatInformations = "FormatInformations";
        private const String cst_P_Registries = "Registries";
        #endregion

        #region done properties  

        /// <summary>
        /// Assigned inside initITCEnvironmentInfosSection. They have no initializer of their own,
        /// so nothing overwrites them after the static initializer of _Properties runs.
        /// </summary>
        private static ConfigurationProperty p_DefaultFormatEnvironmentInfos;
        private static ConfigurationProperty p_DefaultTypeOfProviderText;
        private static ConfigurationProperty p_FilterEnvironmentInfos;
        private static ConfigurationProperty p_FormatInformations;
        private static ConfigurationProperty p_Registries;
        #endregion

        private static ConfigurationPropertyCollection initITCEnvironmentInfosSection()
        {
            ConfigurationPropertyCollection result = new ConfigurationPropertyCollection();

            // The configured text is converted to a Type, which must then implement the string
            // format provider contract. With a null default, the property stays null when the
            // attribute is absent.
            p_DefaultTypeOfProviderText = new ConfigurationProperty(
                cst_P_DefaultTypeOfProviderText,
                typeof(Type),
                null,
                StdValidatorsAndConvertersUtils.TypeOfConverter,
                ITCRuntimeEnvironmentInfos.ValidatorTypeOfStringFormatProvider,
                ConfigurationPropertyOptions.None);
            result.Add(p_DefaultTypeOfProviderText);

            // When the attribute is absent the filter falls back to DefaultFilterEnvironmentInfos;
            // any type that is given is checked against the filter contract.
            p_FilterEnvironmentInfos = new ConfigurationProperty(
                cst_P_FilterEnvironmentInfos,
                typeof(Type),
                typeof(DefaultFilterEnvironmentInfos),
                StdValidatorsAndConvertersUtils.TypeOfConverter,
                ITCRuntimeEnvironmentInfos.ValidatorTypeOfFilterEnvironmentInfos,
                ConfigurationPropertyOptions.None);
            result.Add(p_FilterEnvironmentInfos);

            // Built with the four-argument constructor, so no converter or validator applies; the
            // element is parsed as an ITCRegistriesEnvironmentInfos collection.
            p_Registries = new ConfigurationProperty(
                cst_P_Registries,
                typeof(ITCRegistriesEnvironmentInfos),
                null,
                ConfigurationPropertyOptions.None);
            result.Add(p_Registries);

            // Both format strings pass through a whitespace-trimming converter and have no
            // validator, so any text is accepted.
            p_DefaultFormatEnvironmentInfos = new ConfigurationProperty(
                cst_P_DefaultFormatEnvironmentInfos,
                typeof(String),
                null,
                StdValidatorsAndConvertersUtils.WhiteSpaceTrimStringConverter,
                null,
                ConfigurationPropertyOptions.None);
            result.Add(p_DefaultFormatEnvironmentInfos);

            p_FormatInformations = new ConfigurationProperty(
                cst_P_FormatInformations,
                typeof(String),
                null,
                StdValidatorsAndConvertersUtils.WhiteSpaceTrimStringConverter,
                null,
                ConfigurationPropertyOptions.None);
            result.Add(p_FormatInformations);

            return result;
        }
        /// <summary>
        /// Runs once during type initialization and fills the p_ fields as a side effect, so the
        /// accessors can rely on them being set.
        /// </summary>
        private static ConfigurationPropertyCollection _Properties = initITCEnvironmentInfosSection();
        protected override ConfigurationPropertyCollection Properties
        {
            get { return _Properties; }
        }


        [TypeConverter(typeof(WhiteSpaceTrimStringConverter))]
        [ConfigurationProperty(
            cst_P_DefaultFormatEnvironmentInfos,
             IsRequired = false,
             IsKey = false,
             DefaultValue = null)]
        public String DefaultFormatEnvironmentInfos
        {
            get { return (String)this[p_DefaultFormatEnvironmentInfos]; }
            set { this[p_DefaultFormatEnvironmentInfos] = value; }
        }


        [ITCCallbackValidator(
            CallbackMethodName = "DoValidatorCallback_TypeOfStringFormatProvider",
            MethodeType = typeof(ITCRuntimeEnvironmentInfos))]
        [TypeConverter(typeof(IxdeNia.Sys.Config.ITCTypeNameConverter))]
        [ConfigurationProperty(
            cst_P_DefaultTypeOfProviderText,
             IsRequired = false,
             IsKey = false,
            DefaultValue = null)]
        public Type DefaultTypeOfProviderText
        {
            get { return (Type)this[p_DefaultTypeOfProviderText]; }
            set { this[p_DefaultTypeOfProviderText] = value; }
        }

     
        [ITCCallbackValidator(
           CallbackMethodName = "DoValidatorCallback_TypeOfFilterEnvironmentInfos",
           MethodeType = typeof(ITCRuntimeEnvironmentInfos))]
        [TypeConverter(typeof(IxdeNia.Sys.Config.ITCTypeNameConverter))]
        [ConfigurationProperty(
            cst_P_FilterEnvironmentInfos,
            IsRequired = false, 
            IsKey = false)]
        public Type FilterEnvironmentInfos
        {
            get { return (Type)this[p_FilterEnvironmentInfos]; }
            set
            {
                // Assigning null stores the default filter type instead, so this setter never
                // leaves the property null.
                if (value == null)
                    this[p_FilterEnvironmentInfos] = typeof(DefaultFilterEnvironmentInfos);
                else
                    this[p_FilterEnvironmentInfos] = value;
            }
        }

        [TypeConverter(typeof(WhiteSpaceTrimStringConverter))]
        [ConfigurationProperty(
            cst_P_FormatInformations,
             IsRequired = false,
             IsKey = false,
             DefaultValue = null)]
        public String FormatInformations
        {
            get { return (String)this[p_FormatInformations]; }
            set { this[p_FormatInformations] = value; }
        }

        [ConfigurationProperty(
            cst_P_Registries,
            IsRequired = false,
            IsKey = false, 
            DefaultValue = null,
            IsDefaultCollection = false)]
        public IITCRegistriesEnvironmentInfos Registries
        {
            // Read-only: entries are added or read through the returned collection object, which
            // is never replaced.
            get { return (IITCRegistriesEnvironmentInfos)this[p_Registries]; }
        }
    }
}
