/*
 * Configuration entry for one named factory. It has a required factory type, given by name and
 * checked by the factory validator, and an optional parameter list parsed into a string array. It
 * also carries the Name property shared from ITCAbstractVarEnvironnement. The three definitions
 * are collected once into a static ConfigurationPropertyCollection, which Properties returns.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.OxIO.Configuration
{
    public sealed class ITCTypeFactoryVarEnvironnement : ITCAbstractVarEnvironnement
    {

        internal const string cst_TypeOfFactory = "TypeOfFactory";
        internal const string cst_Params        = "Params";

        #region Definitions des proprietes du ConfigurationSection

        /// <summary>
        /// Must stay declared before _Properties. Static field initializers run in text order, and
        /// moving these below would leave them null when InitVarEnvironnement reads them.
        /// </summary>
        private static ConfigurationProperty p_TypeOfFactory = new ConfigurationProperty(cst_TypeOfFactory, typeof(Type), null                 , InternalIOEnvironnementUtils.ConverterType, InternalIOEnvironnementUtils.ValidatorTypeOfFactoryDirInfo, ConfigurationPropertyOptions.IsRequired);
        /// <summary>
        /// InternalIOEnvironnementUtils.StringArrayConverter splits the Params text into a
        /// string[]. With no attribute present, the property is null.
        /// </summary>
        private static ConfigurationProperty p_Params        = new ConfigurationProperty(cst_Params       , typeof(string[]), null                 , InternalIOEnvironnementUtils.StringArrayConverter , null                              , ConfigurationPropertyOptions.None);
        private static ConfigurationPropertyCollection InitVarEnvironnement()
        {
            // Name comes from the base class's static definition, so every entry kind shares one
            // Name property definition.
            return new ConfigurationPropertyCollection
                           {
                               p_TypeOfFactory,
                               p_Params,
                               ITCAbstractVarEnvironnement.p_Name
                           };
        }
        private static ConfigurationPropertyCollection _Properties = InitVarEnvironnement();

        #endregion



        #region Proprietés

        protected  override  ConfigurationPropertyCollection Properties
        {
            get { return _Properties; }
        }
        [ConfigurationProperty(cst_TypeOfFactory, IsRequired = true, IsKey = false, DefaultValue = null)]
        [TypeConverter(typeof(IxdeNia.Sys.Config.ITCTypeNameConverter))]
        [IxdeNia.Sys.Utils.Classes.Configuration.ITCCallbackValidatorAttribute(CallbackMethodName = "DoValidatorCallback_TypeOfFactoryDirInfo", MethodeType = typeof(InternalIOEnvironnementUtils))]
        public Type TypeOfFactory
        {
            get { return (Type)base[p_TypeOfFactory]; }  set { base[p_TypeOfFactory] = value; } 
        }

        [ConfigurationProperty(cst_Params, IsRequired = false, IsKey = false, DefaultValue = null)]
        [TypeConverter(typeof(ITCStringArraySemiColonConverter))]
        public  String[] Params
        {
            get { return  (String[])base[p_Params]; } set{ base[p_Params]= value;}
        }

        #endregion
    }
}
