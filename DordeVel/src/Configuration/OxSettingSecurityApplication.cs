/*
 * Configuration element for the security settings: the single-instance flag, the lock-type name,
 * the default collection of lock types and the application modules. The schema is built in code.
 * Four static ConfigurationProperty objects are gathered into one static collection, the
 * Properties override returns that collection, and every accessor reads or writes through the base
 * indexer with those same objects. To create a lock, NewLockAppDomain takes a lock-type element
 * from LockAppDomainCollection by key and asks that element to build the lock for a given name.
 */
using System;
using IxdeNia.Sys.ITCSecurity;
using System.Configuration;

using System.ComponentModel;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Config.Helper;

using IxdeNia.Sys;

namespace DordeVel.Configuration
{
    /// <summary>
    /// Représente les valeurs de configuration de sécurité
    /// </summary>
    [Serializable]
    public sealed class OxSettingSecurityApplication : ITCConfigurationElement, IOxSettingSecurityApplication
    {
        #region internal

        /// <summary>
        /// Key of the default lock type. It is the default value of NameLockType and also the key
        /// the one-argument NewLockAppDomain looks up.
        /// </summary>
        internal const string DefaultLockType_Ref = "{E40C158B-01A5-47E8-AD4D-E584BB86F5D2}";

        #endregion

        #region private

        private const string cst_AppModules = "AppModules";
        private const string cst_SingleInstance = "SingleInstance";
        private const string cst_NameLockType = "NameLockType";
        private const string cst_LockAppDomainCollection = "LockAppDomainCollection";

        /// <summary>
        /// Optional flag that defaults to false. It is parsed by the shared boolean converter and
        /// has no validator.
        /// </summary>
        private static ConfigurationProperty p_SingleInstance = new ConfigurationProperty(cst_SingleInstance, typeof(bool), false, StdValidatorsAndConvertersUtils.BooleanConverter, null, ConfigurationPropertyOptions.None);
        /// <summary>
        /// Stored under the name NameLockType. The converter trims surrounding whitespace and the
        /// validator rejects an empty result; the value defaults to DefaultLockType_Ref.
        /// </summary>
        private static ConfigurationProperty p_DefaultLockType = new ConfigurationProperty(cst_NameLockType, typeof(string), DefaultLockType_Ref, StdValidatorsAndConvertersUtils.WhiteSpaceTrimStringConverter, StdValidatorsAndConvertersUtils.NonEmptyStringValidator, ConfigurationPropertyOptions.None);
        /// <summary>
        /// IsDefaultCollection lets lock-type entries sit directly inside the security element
        /// without a wrapping tag. The default collection instance is created once, when this
        /// static field is initialized.
        /// </summary>
        private static ConfigurationProperty p_LockAppDomainCollection = new ConfigurationProperty(cst_LockAppDomainCollection, typeof(OxLockAppDomainCollection),new OxLockAppDomainCollection(), null, null, ConfigurationPropertyOptions.IsDefaultCollection);

        /// <summary>
        /// This is not the default collection, so modules need their own AppModules child element.
        /// </summary>
        private static ConfigurationProperty p_AppModules = new ConfigurationProperty(cst_AppModules, typeof(OxAppModuleElementCollection), new OxAppModuleElementCollection(), null, null, ConfigurationPropertyOptions.None);

        /// <summary>
        /// Static initializers run in textual order, so the four property fields above are already
        /// set when InitVarEnvironnement runs; moving this line above them would put nulls into the
        /// collection.
        /// </summary>
        private static ConfigurationPropertyCollection _Properties = InitVarEnvironnement();

        private static ConfigurationPropertyCollection InitVarEnvironnement()
        {
            return new ConfigurationPropertyCollection { p_SingleInstance, p_DefaultLockType, p_LockAppDomainCollection,p_AppModules};
        }

        /// <summary>
        /// Every instance returns the same static collection, so all security elements share one
        /// schema.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties { get { return _Properties; } }
        #endregion

        public OxSettingSecurityApplication()
        { }


        public IITCLockAppDomain NewLockAppDomain(string name)
        {
            // Example: NewLockAppDomain("Main") behaves exactly like
            // NewLockAppDomain(DefaultLockType_Ref, "Main"). It uses the constant, not the
            // configured NameLockType value.
            return NewLockAppDomain(DefaultLockType_Ref,name);
        }


        public IITCLockAppDomain NewLockAppDomain(string identif,string name)
        {
            // The element returned by GetElementByKey is used directly, so what happens on an
            // unknown identif depends on the collection.
            return LockAppDomainCollection.GetElementByKey(identif).NewLockAppDomain(name);
        }



        /// <summary>
        /// Indique si l'application autorise uniquement une seule instance. Valeur par défaut : false
        /// </summary>
        [ConfigurationProperty(cst_SingleInstance, IsRequired = false, IsKey = false, DefaultValue = false)]
        [TypeConverter(typeof(BooleanConverter))]
        public bool SingleInstance
        {
            // The property is declared as bool with the default false, so the stored value unboxes
            // as a bool.
            get { return (bool)(base[p_SingleInstance]); }
            set { base[p_SingleInstance] = value; }
        }
        /// <summary>
        /// Indique l'nom du type de verrou. Valeur par défaut : {E40C158B-01A5-47E8-AD4D-E584BB86F5D2}
        /// </summary>
        [ConfigurationProperty(cst_NameLockType, IsRequired = true, IsKey = false, DefaultValue = DefaultLockType_Ref)]
        [TypeConverter(typeof(BooleanConverter))]
        public string NameLockType
        {
            get { return (string)(base[p_DefaultLockType]); }
            set { base[p_DefaultLockType] = value; }
        }
        /// <summary>
        /// Indique les verrous définis au niveau de l'application.
        /// </summary>
        [ConfigurationProperty(cst_LockAppDomainCollection, Options = ConfigurationPropertyOptions.IsDefaultCollection)]
        public OxLockAppDomainCollection LockAppDomainCollection { get { return (OxLockAppDomainCollection)(base[p_LockAppDomainCollection]); } }

        /// <summary>
        /// Explicit implementation: callers using the interface see IOxLockAppDomainCollection,
        /// while the public property keeps the concrete OxLockAppDomainCollection type.
        /// </summary>
        IOxLockAppDomainCollection IOxSettingSecurityApplication.LockAppDomainCollection { get { return LockAppDomainCollection; } }


        /// <summary>
        /// Retourne la collection des modules applicatifs
        /// </summary>
        public IOxAppModuleElementCollection AppModules { get { return ((IOxAppModuleElementCollection)base[p_AppModules]); } }
    }
}
