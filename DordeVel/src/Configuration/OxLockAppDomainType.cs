using System;
using System.ComponentModel;
using System.Configuration;
using Ox.Sys.ModelException;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCSecurity;
using IxdeNia.Sys.Config.Helper;
using IxdeNia.Sys.Config;
using System.Security.Permissions;

using Ox.Sys.OxComponentModel;



namespace DordeVel.Configuration
{
    /// <summary>
    /// La configuration d'un verrou de domaine 
    /// dont la syntaxe d'un attribut se caractèrise 
    /// par une chaine de caractères insensible haut/bas 
    /// dont pourvoi se ressembler.
    /// </summary>
    [Serializable()]
    public abstract class OxLockAppDomainType : ITCConfigurationElement, IOxLockAppDomainType
    {
        #region Constructeur

        /// <summary>
        /// Instancie le verrou d'application.
        /// </summary>
        /// <param name="name">nom selon l'objet</param>
        /// <returns>objet de l'interface IITCLockAppDomain</returns>
        public abstract IITCLockAppDomain NewLockAppDomain(string name);

        #region Attributs
        /// <summary>
        /// Le nom de la propriété du l'élément de configuration Name.
        /// </summary>
        protected const string cst_Name = "Name";

        #endregion

        #endregion
        #region Propriétés

        /// <summary>
        /// Obtient sinon défini le nom du verrou
        /// </summary>     
        [ConfigurationProperty(
             cst_Name,
             IsRequired = true,
             IsKey = true,
             DefaultValue = "{E40C158B-01A5-47E8-AD4D-E584BB86F5D2}")
        ]
        [TypeConverter(typeof(WhiteSpaceTrimStringConverter))]
        [StringValidator(MinLength = 1)]
        public string Name
        {
            // Values are trimmed by the converter, and empty strings are rejected by the
            // validator.
            get { return (string)base[p_Name]; }
            set { base[p_Name] = value; }
        }
        #endregion
        #region Méthodes
        /// <summary>
        /// Créer un nouveau verrou de domaine d'application.
        /// </summary>
        /// <returns>le nouveau verrou d'application</returns>
        public IITCLockAppDomain NewLockAppDomain()
        {
            // Uses the configured name and lets the subclass decide how the lock is built.
            return NewLockAppDomain(this.Name);
        }
        #endregion
        #region Attributs

        /// <summary>
        /// La propriété de configuration Name.
        /// </summary>
        protected static ConfigurationProperty p_Name = new ConfigurationProperty(
            cst_Name,
            typeof(string),
            "{E40C158B-01A5-47E8-AD4D-E584BB86F5D2}",
            StdValidatorsAndConvertersUtils.WhiteSpaceTrimStringConverter,
            StdValidatorsAndConvertersUtils.NonEmptyStringValidator,
            ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);


        #endregion
    }
}
