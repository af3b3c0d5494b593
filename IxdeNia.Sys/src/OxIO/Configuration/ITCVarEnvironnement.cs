/*
 * Configuration entry for one environment variable: the shared Name, optional NameFactory and
 * NameProxy names, and a raw Value string. Through IITCInternalConfigurationValue, other code sees
 * Name as the identifier and Value as raw text. That code can store a converted object in
 * ValueToObject and mark it checked with IsCheck; assigning Value clears IsCheck, which marks any
 * stored conversion as stale. IITCVarEnvironnement exposes that converted object, not the raw
 * string. Two entries compare equal when STRUtils.IdemTEXT accepts their names.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.OxIO.Configuration
{
    public sealed class ITCVarEnvironnement : ITCAbstractVarEnvironnement  , IITCVarEnvironnement , IEquatable<ITCVarEnvironnement > , IITCInternalConfigurationValue
    {
        #region Definitions des proprietes du ConfigurationSection
        /// <summary>
        /// Attribute names of the three properties this class adds to the base Name.
        /// </summary>
        internal const  string                  cst_NameFactory             = "NameFactory";
        internal const  string                  cst_NameProxy               = "NameProxy";
        internal const  string                  cst_Value                   = "Value"  ;

        /// <summary>
        /// NameFactory and NameProxy are optional and share the same string converter and name
        /// validator. With no attribute present, they are null.
        /// </summary>
        private static ConfigurationProperty    p_NameFactory               = new ConfigurationProperty(
                                                                                                 cst_NameFactory
                                                                                                , typeof(string)
                                                                                                , null
                                                                                                , InternalIOEnvironnementUtils.ConverterString
                                                                                                , InternalIOEnvironnementUtils.NameValidator
                                                                                                , ConfigurationPropertyOptions.None
                                                                                                );
        private static ConfigurationProperty    p_NameProxy                 = new ConfigurationProperty(
                                                                                                  cst_NameProxy
                                                                                                , typeof(string)
                                                                                                , null
                                                                                                , InternalIOEnvironnementUtils.ConverterString
                                                                                                , InternalIOEnvironnementUtils.NameValidator
                                                                                                , ConfigurationPropertyOptions.None
                                                                                                );
        /// <summary>
        /// Value has no converter or validator, so the text is stored as written.
        /// </summary>
        private static ConfigurationProperty    p_Value                     = new ConfigurationProperty(
                                                                                                   cst_Value
                                                                                                 , typeof(String)
                                                                                                 , null
                                                                                                 , ConfigurationPropertyOptions.None
                                                                                                 );


        static ConfigurationPropertyCollection  InitVarEnvironnement()
        {
            return new ConfigurationPropertyCollection
                       {
                           p_NameFactory,
                           p_NameProxy,
                           p_Value,
                           ITCAbstractVarEnvironnement.p_Name
                       };
        }
        /// <summary>
        /// Initialized after the three definitions above, as text-order static initialization
        /// requires.
        /// </summary>
        static ConfigurationPropertyCollection _Properties = InitVarEnvironnement();

        #endregion 


        #region Proprietés

        /// <summary>
        /// Returns the shared static collection, so the definitions are not rebuilt for each
        /// instance.
        /// </summary>
        protected  override  ConfigurationPropertyCollection Properties
        {
            get { return _Properties; }
        }
        [AlphaNumValidator]
        [ConfigurationProperty(cst_NameFactory, IsRequired = false, IsKey = false, DefaultValue = null)]
        [TypeConverter(typeof(ITCUpperTrimStringConverter))]
        public string NameFactory
        {
            get { return (string)base[p_NameFactory]; }
            set { base[p_NameFactory] = value; }
        }
      
        [AlphaNumValidator]
        [ConfigurationProperty(cst_NameProxy, IsRequired = false, IsKey = false, DefaultValue = null)]
        [TypeConverter(typeof(ITCUpperTrimStringConverter))]
        public string NameProxy        {
            get { return (string)base[p_NameProxy]; }
            set { base[p_NameProxy] = value; }
        }

        [ConfigurationProperty(cst_Value , IsRequired = false ,IsKey = false , DefaultValue = null )]
        public String Value
        {
            get { return (String)base[p_Value]; } 
            set
            { 
                // A new raw value sets IsCheck to false, marking any earlier conversion as stale.
                // ValueToObject keeps the old object until it is replaced.
                base[p_Value] = value;
                _IsCheck = false;
            } 
        }
        #endregion

        #region Implementation de IITCVarEnvironnement et de  IEquatable1

        /// <summary>
        /// Compares names only, through STRUtils.IdemTEXT. The method dereferences other, so a null
        /// argument throws NullReferenceException. Because the implementation is explicit, it is
        /// reachable only through IEquatable&lt;ITCVarEnvironnement&gt;.
        /// </summary>
        bool IEquatable<ITCVarEnvironnement>.Equals(ITCVarEnvironnement other)
        {
            return STRUtils.IdemTEXT(other.Name , Name);
        }
        string    IITCVarEnvironnement.     Name              { get { return Name; } }
        /// <summary>
        /// Returns the converted object, which stays null until something sets ValueToObject
        /// through IITCInternalConfigurationValue.
        /// </summary>
        object    IITCVarEnvironnement.     Value             { get { return _ValueToObject; } }
        string    IITCInternalConfigurationValue.               IdentifiantValue  { get { return Name;  } }
        /// <summary>
        /// Raw configuration text, unlike IITCVarEnvironnement.Value above.
        /// </summary>
        string    IITCInternalConfigurationValue.               Value             { get { return Value; } }
        /// <summary>
        /// This class only clears the flag, in the Value setter. Setting it to true is left to
        /// callers of the interface.
        /// </summary>
        bool      IITCInternalConfigurationValue.               IsCheck           { get { return _IsCheck ; } set { _IsCheck = value ; } }
        object    IITCInternalConfigurationValue.               ValueToObject     { get { return _ValueToObject; } set{ _ValueToObject = value;} }
        #endregion
        /// <summary>
        /// Plain fields outside the property collection, so they are neither read from nor saved to
        /// the configuration file.
        /// </summary>
        bool     _IsCheck ;
        Object  _ValueToObject ;
    }
}
