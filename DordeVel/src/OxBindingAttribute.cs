using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys;

namespace DordeVel
{
    /// <summary>
    /// Attribut permettant de savoir sur quel propriété le Binding sera ajouté.
    /// A qpoosé à un control
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
        Inherited = true, AllowMultiple = false)]
    public sealed class OxBindingAttribute : OxBaseAttribute
    {
        private string propertyName;
        /// <summary>
        /// Nom de la propriété sur laquelle sera ajouté le Binding
        /// </summary>
        public string PropertyName
        {
            get { return this.propertyName; }
        }

        /// <summary>
        /// Permet de savoir sur quel propriété le Binding sera ajouté.
        /// A qpoosé à un control
        /// </summary>
        /// <param name="propertyName">Nom de la propriété sur laquelle sera ajouté le Binding</param>
        public OxBindingAttribute(string propertyName)
        {
            // Stored before the check, but a null or empty name still throws, so no attribute
            // instance is left with an unusable name.
            this.propertyName = propertyName;

            if (STRUtils.IsNullOrEmpty(propertyName))
            {
                throw new OxArgumentNullException();
            }
        }
    }
}
