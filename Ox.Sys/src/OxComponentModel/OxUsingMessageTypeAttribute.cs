using System;
using System.Reflection;
using System.Security.Permissions;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCCollection;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Attribut permettant d'utiliser les types de messages donnés par des assemblies donnés par leurs noms.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly, Inherited = false, AllowMultiple = true)]
    public sealed class OxUsingMessageTypeAttribute : OxBaseAttribute
    {
        /// <summary>
        /// Obtient le nom de l'assembly courant.
        /// </summary>
        public string  AssemblyName 
        {
            get 
            { 
                return assemblyName; 
            } 
        }

        /// <summary>
        /// Nom de l'assembly courant.
        /// </summary>
        private readonly string assemblyName;

        /// <summary>
        /// Constructeur d'initialisation de la classe.
        /// </summary>
        /// <param name="assemblyName">Nom de l'assembly courant.</param>
        public OxUsingMessageTypeAttribute(String assemblyName)
        {
            // The name is stored as given; nothing is checked or loaded here.
            this.assemblyName = assemblyName;
        }
    }
}
