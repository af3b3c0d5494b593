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
    /// identifié par un Guid.
    /// </summary>
    [Serializable()]
    public sealed class OxLockAppDomainByGuid : OxLockAppDomainType, IOxLockAppDomainByGuid
    {
        #region Constantes #########################################################
        /// <summary>
        /// Le nom de la pripriété de l'élémemt Identif.
        /// </summary>
        private const string cst_Identif = "Identif";
        #endregion
        #region Méthodes

        /// <summary>
        /// Propriétés de configuration.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            // Built from the base class Name property and the Guid property.
            get { return _Properties; }
        }

        #endregion
        #region Attributs

        /// <summary>
        /// Required, and an empty Guid is rejected by the validator.
        /// </summary>
        private static ConfigurationProperty p_Guid = new ConfigurationProperty(
                        cst_Identif, typeof(System.Guid),
                        ContextSecurityLockAppDomain.ContextSercurity,
                        StdValidatorsAndConvertersUtils.GuidConverter,
                        StdValidatorsAndConvertersUtils.GuidValidatorEmptyNotAuthorized,
                        ConfigurationPropertyOptions.IsRequired);

        /// <summary>
        /// Must follow p_Guid, and the base class p_Name must also be initialised, because static
        /// fields initialise in text order.
        /// </summary>
        private static ConfigurationPropertyCollection _Properties = InitVarEnvironnement();


        #endregion
        #region Constructeurs
        private static ConfigurationPropertyCollection InitVarEnvironnement()
        {
            return new ConfigurationPropertyCollection {OxLockAppDomainType.p_Name, p_Guid};
        }

        /// <summary>
        ///  Créer un nouveau verrou de domaine d'application.
        /// </summary>
        /// <param name="name">nom de l'objet de Context de sécurité</param>
        /// <returns>le nouveau verrou de domaine d'application</returns>
        public override IITCLockAppDomain NewLockAppDomain(string name)
        {
            // Builds a security context from Identif and attaches it to a new lock under the given
            // name.
            return LockAppDomain.NewLockAppDomain(
                name, ContextSecurityLockAppDomain.NewContextSecurity(this.Identif));
        }
        #endregion
        #region Propriétés
        #region Propriétés de OxLockAppDomainByGuid
        /// <summary>
        /// Obtient sinon défini l'identifiant du verrou.
        /// </summary>
        [ConfigurationProperty(
             cst_Identif,
             IsRequired = true,
             IsKey = false
            )
        ]
        [TypeConverter(typeof(GuidConverter))]
        public Guid Identif
        {
            get { return (Guid)base[p_Guid]; }
            set { base[p_Guid] = value; }
        }
        #endregion
        #endregion
    }


}
