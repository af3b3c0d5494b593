using System.Configuration;
using System.Collections.Generic;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Config;

using IxdeNia.Sys.Utils.Classes.Configuration;


namespace DordeVel.Configuration
{
    /// <summary>
    /// La classe typé de collection d'élements de type OxAppModuleElement.
    /// </summary>
    public sealed class OxAppModuleElementCollection :
        ITCConfigurationElementCollection<OxAppModuleElement>,
        _IOxAppModuleElementCollectionn
    {
        #region Méthodes gérées dans l'interface IOxAppModuleElementCollectionn   
        #region Méthodes de OxAppModuleElementCollection
        /// <summary>
        /// Créer les modules de l'application.
        /// </summary>
        /// <returns>les modules de type OxAppModuleCollection</returns>
        IOxAppModuleCollection _IOxAppModuleElementCollectionn.CreateModules()
        {
            // Explicit interface implementation that forwards to the internal method.
            return CreateModules();
        }

        #endregion
        #endregion
        #region Attributs
        /// <summary>
        /// La liste des propriétés de la classe.
        /// </summary>
        private static ConfigurationPropertyCollection _properties =
            new ConfigurationPropertyCollection();

        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut de OxAppModuleElementCollection.
        /// </summary>
        public OxAppModuleElementCollection()
            : base()
        {
        }
        #endregion

        #region  Méthodes ITCConfigurationElementCollection
        /// <summary>
        /// Renvoie la propriété de la liste des propriétés de la classe.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// Créer un nouvel élément ConfigurationElement.
        /// </summary>
        /// <returns>un nouvel ConfigurationElement</returns>
        protected override System.Configuration.ConfigurationElement CreateNewElement()
        {
            // The configuration system calls this for each element it reads.
            return new OxAppModuleElement();
        }

        /// <summary>
        /// Obtient la clef spécifique d'un élément module.
        /// </summary>
        /// <param name="element">l'élément module</param>
        /// <returns>obtient le nom de l'élément Module.</returns>
        protected override object GetElementKey(OxAppModuleElement element)
        {
            // Module names are the keys, so a second element with the same name replaces the first
            // or raises a configuration error.
            return element.Name;
        }
        #endregion

        #region  Méthodes de OxAppModuleElementCollection

        /// <summary>
        /// Créer les modules de l'application.
        /// </summary>
        /// <returns>les modules de type OxAppModuleCollection</returns>
        internal IOxAppModuleCollection CreateModules()
        {
            OxAppModuleCollection col = new OxAppModuleCollection();
            // Enumerates in configuration order, creating one module for each element.
            foreach (OxAppModuleElement element in this)
            {
                col.AddModule(element.Name, element.Create());
            }

            return col;
        }
        #endregion
        #region Méthodes gérées dans l'interface IITCConfigurationElementCollection<IOxAppModuleElement>
        #region Méthodes de OxAppModuleElementCollection
        /// <summary>
        /// Ajoute un élément dans la collection sauf erreur.
        /// </summary>
        /// <param name="item">l'élément à ajouter</param>
        void IITCConfigurationElementCollection<IOxAppModuleElement>.Add(IOxAppModuleElement item)
        {
            // A cast failure is raised for an element that is not an OxAppModuleElement.
            Add((OxAppModuleElement)item);
        }

        /// <summary>
        /// Supprime l'élément spécifié de la collection si présent.
        /// </summary>
        /// <param name="item">l'élément à supprimer</param>
        void IITCConfigurationElementCollection<IOxAppModuleElement>.Remove(IOxAppModuleElement item)
        {
            Remove((OxAppModuleElement)item);
        }

        /// <summary>
        /// Obtient sinon défini l'élément à l'index spécifié.
        /// </summary>
        IOxAppModuleElement IITCConfigurationElementCollection<
            IOxAppModuleElement>.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                // The cast throws when given an element of another type.
                this[index] = (OxAppModuleElement)value;
            }
        }

        /// <summary>
        /// Obtient l'élément via la clef.
        /// </summary>
        /// <param name="key">la clef par rapport à GetKeyElement</param>
        /// <returns>l'élément</returns>
        IOxAppModuleElement IITCConfigurationElementCollection<
            IOxAppModuleElement>.GetElementByKey(object key)
        {
            return GetElementByKey(key);
        }
        #endregion
        #endregion
        
    }
}
