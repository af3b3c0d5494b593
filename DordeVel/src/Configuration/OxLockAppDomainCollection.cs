using System;
using System.Configuration;
using Ox.Sys.ModelException;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCSecurity;
using IxdeNia.Sys.Config;
using Ox.Sys.OxComponentModel;



using IxdeNia.Sys.Utils.Classes.Configuration;

namespace DordeVel.Configuration
{
    /// <summary>
    /// La classe typé de la collection de verrou d'application
    /// </summary>
    [Serializable()]
    public sealed class OxLockAppDomainCollection :
        ITCConfigurationElementCollection<OxLockAppDomainByGuid>, IOxLockAppDomainCollection
    {
        #region Constructors ################################################

        /// <summary>
        ///  Constructeur par défaut
        /// </summary>
        public OxLockAppDomainCollection()
            : base()
        {
            // Each new collection starts with one default lock, so an empty configuration still
            // yields a lock.
            OxLockAppDomainByGuid o = new OxLockAppDomainByGuid();
            o.Identif = ContextSecurityLockAppDomain.ContextSecurity;
            o.Name = "{E40C158B-01A5-47E8-AD4D-E584BB86F5D2}";
            // A lock from the file with the same name as this default one collides on the key.
            this.Add(o);
        }

        #endregion
        #region Méthodes Surchargées ITCConfigurationElementCollection
        /// <summary>
        ///  Obtient la clef d'un élément de la collection.
        /// </summary>
        /// <param name="element">Provient d'un élément OxLockAppDomainByGuid.</param>
        /// <returns>Le nom du verrou d'application.</returns>
        protected override object GetElementKey(OxLockAppDomainByGuid element)
        {
            // Names are the keys, so duplicate names collide.
            return element.Name;
        }
        #endregion

        #region Méthodes gérées dans l'interface IITCConfigurationElementCollection<IOxLockAppDomainByGuid>
        #region Méthodes de OxLockAppDomainCollection
        /// <summary>
        /// Ajoute un élément dans la collection sauf erreur.
        /// </summary>
        /// <param name="item">l'élément à ajouter</param>
        void IITCConfigurationElementCollection<IOxLockAppDomainByGuid>.Add(IOxLockAppDomainByGuid item)
        {
            // The cast throws for any other implementation of the interface.
            Add((OxLockAppDomainByGuid)item);
        }

        /// <summary>
        /// Supprime l'élément spécifié de la collection si présent.
        /// </summary>
        /// <param name="item">l'élément à supprimer</param>
        void IITCConfigurationElementCollection<IOxLockAppDomainByGuid>.Remove(IOxLockAppDomainByGuid item)
        {
            Remove((OxLockAppDomainByGuid)item);
        }

        /// <summary>
        /// Obtient sinon défini l'élément à l'index spécifié.
        /// </summary>
        IOxLockAppDomainByGuid IITCConfigurationElementCollection<
            IOxLockAppDomainByGuid>.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                // The cast throws for any other implementation of the interface.
                this[index] = (OxLockAppDomainByGuid)value;
            }
        }

        /// <summary>
        /// Obtient l'élément via la clef.
        /// </summary>
        /// <param name="key">la clef par rapport à GetKeyElement</param>
        /// <returns>l'élément</returns>
        IOxLockAppDomainByGuid IITCConfigurationElementCollection<
            IOxLockAppDomainByGuid>.GetElementByKey(object key)
        {
            return GetElementByKey(key);
        }
        #endregion
        #endregion
    }
}
