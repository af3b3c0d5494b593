/*
 * Configuration element describing one environment-info entry. It has a required key Name, an
 * optional Format string, an Enabled flag defaulting to true, and two types given by name: an
 * optional provider type and a required environment-info type. The property definitions, with
 * their converters and validators, are built once into a static collection that the Properties
 * override returns, so every instance shares them. The typed properties read and write through the
 * base indexer, keyed by those same ConfigurationProperty objects.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Config.Helper;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.ITCDiagnostics
{
 
    public sealed class ITCEnvironmentInfosConfElement : ITCConfigurationElement  , IITCEnvironmentInfosElement
    {
        /// <summary>
        /// XML attribute names, shared by the ConfigurationProperty definitions and by the property
        /// attributes below.
        /// </summary>
        const String cst_p_Name                = "Name";
        const String cst_p_TypeOfProviderText  = "TypeOfProviderText";
        const String cst_p_Format              = "Format";
        const String cst_p_Enabled             = "Enabled";
        const String cst_p_TypeOfEnvironmentInfos   = "TypeOfEnvironmentInfos";
        
        
        private static ConfigurationProperty                   p_Name                    ;
        private static ConfigurationProperty                   p_Format                  ;
        private static ConfigurationProperty                   p_Enabled                  ;
        private static ConfigurationProperty                   p_TypeOfProviderText      ;
        private static ConfigurationProperty                   p_TypeOfEnvironmentInfos  ;



        

        /// <summary>
        /// Besides building the collection, this assigns the static p_ fields. Those fields have no
        /// initializers of their own, so nothing overwrites the values set here after _Properties
        /// is built during type initialization.
        /// </summary>
        static ConfigurationPropertyCollection InitITCEnvironmentInfosConfElement()
        {
            var result = new ConfigurationPropertyCollection();
            // The converter trims Name before the alphanumeric validator sees it. Name is both
            // required and the element's key.
            p_Name                = new ConfigurationProperty(cst_p_Name                , typeof(String) , null , StdValidatorsAndConvertersUtils.WhiteSpaceTrimStringConverter , StdValidatorsAndConvertersUtils.AlphaNumValidator      , ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);
            p_Format              = new ConfigurationProperty(cst_p_Format              , typeof(String) , null , StdValidatorsAndConvertersUtils.WhiteSpaceTrimStringConverter , null , ConfigurationPropertyOptions.None);
            // Enabled falls back to true when the attribute is absent.
            p_Enabled             = new ConfigurationProperty(cst_p_Enabled             , typeof(Boolean), true , StdValidatorsAndConvertersUtils.BooleanConverter              , null , ConfigurationPropertyOptions.None);

           

            result.Add(p_Name                );
            result.Add(p_Format              );
            result.Add(p_Enabled              );


            // Both type properties convert a type name to a Type and are checked by validators
            // from ITCRuntimeEnvironmentInfos. Only TypeOfEnvironmentInfos is required;
            // TypeOfProviderText may stay null.
            p_TypeOfProviderText  = new ConfigurationProperty(cst_p_TypeOfProviderText   ,typeof(Type)    ,null , StdValidatorsAndConvertersUtils.TypeOfConverter , ITCRuntimeEnvironmentInfos.ValidatorTypeOfStringFormatProvider  ,ConfigurationPropertyOptions.None);
            p_TypeOfEnvironmentInfos = new ConfigurationProperty(cst_p_TypeOfEnvironmentInfos  ,typeof(Type)    ,null , StdValidatorsAndConvertersUtils.TypeOfConverter , ITCRuntimeEnvironmentInfos.ValidatorTypeOfEnvironmentInfos  ,ConfigurationPropertyOptions.IsRequired);

            result.Add(p_TypeOfProviderText  );
            result.Add(p_TypeOfEnvironmentInfos );


            return result;
        }
        /// <summary>
        /// The field initializer runs the builder once, when the type is first initialized.
        /// </summary>
        private static ConfigurationPropertyCollection _Properties = InitITCEnvironmentInfosConfElement();

        #region  ConfigurationElement

        protected  override  ConfigurationPropertyCollection Properties
        {
            get { return _Properties; }
        }

        /// <summary>
        /// Reads and writes go through the base indexer keyed by p_Name, the same definition held
        /// in _Properties.
        /// </summary>
        [ConfigurationProperty(cst_p_Name  ,    IsRequired = true , IsKey = false, DefaultValue = null)]
        [TypeConverter(typeof(WhiteSpaceTrimStringConverter))]
        [AlphaNumValidator]
        public String  Name       { get { return (String)base[p_Name]; } set{ base[p_Name] = value;} }

        [ConfigurationProperty(cst_p_TypeOfProviderText        , IsRequired = false   , IsKey = false                                  , DefaultValue = null   )]
        [TypeConverter(typeof(ITCTypeNameConverter))]
        [ITCCallbackValidatorAttribute(CallbackMethodName   = "DoValidatorCallback_TypeOfStringFormatProvider"      , MethodeType =typeof(ITCRuntimeEnvironmentInfos))]
        public  Type     TypeOfProviderText  { get { return (Type)base[p_TypeOfProviderText ]; }  set { base[p_TypeOfProviderText ] = value; } }
        [ConfigurationProperty(cst_p_Format    , IsRequired = false   , IsKey = false                                  , DefaultValue = null    )]
        public String    Format          { get { return (String)base[p_Format      ]    ; } set{ base[p_Format      ] = value;} }

        /// <summary>
        /// Returns true when unset, since the definition's default is true.
        /// </summary>
        [ConfigurationProperty(cst_p_Enabled   , IsRequired = false   , IsKey = false                                  , DefaultValue = true    )]
        [TypeConverter(typeof(BooleanConverter))]
        public Boolean   Enabled         { get { return (Boolean)base[p_Enabled]; } set{ base[p_Enabled] = value;} }

        [ConfigurationProperty(cst_p_TypeOfEnvironmentInfos , IsRequired = true  , IsKey = false                                 , DefaultValue = null    )]
        [TypeConverter(typeof(ITCTypeNameConverter))]
        [ITCCallbackValidatorAttribute(CallbackMethodName   = "DoValidatorCallback_TypeOfEnvironmentInfos" ,    MethodeType =typeof(ITCRuntimeEnvironmentInfos) )]
        public  Type     TypeOfEnvironmentInfos  { get { return (Type)base[p_TypeOfEnvironmentInfos  ]; }  set { base[p_TypeOfEnvironmentInfos  ] = value; } }


        #endregion
    }
}
