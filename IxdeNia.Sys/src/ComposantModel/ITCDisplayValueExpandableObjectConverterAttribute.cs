using System;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ComposantModel
{
    /// <summary>
    /// Permet de stocker une valeur dynamique.
    /// Le paramètre DisplayName est la valeur du parametre variable
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple=false, Inherited=true)]
    public class ITCDisplayValueExpandableObjectConverterAttribute : ITCBaseAttribute, IITCDisplayValueAttribute, IITCAttribute
    {
        /// <summary>
        /// DisplayName is the value callers read. DisplayValue keeps the raw value that subclasses
        /// resolve from.
        /// </summary>
        private string displayName;
        private string displayValue;

        protected string DisplayValue
        {
            get { return displayValue; }
            set { displayValue = value; }
        }

        /// <seealso cref="IITCDisplayValueAttribute.DisplayName"/>
        public virtual string DisplayName
        {
            get { return displayName; }
            set { displayName = value;}
        }

         
        /// <summary>
        /// Constructeur de l'attribut
        /// </summary>
        protected ITCDisplayValueExpandableObjectConverterAttribute()
        {
        }

        /// <summary>
        /// Constructeur de l'attribut
        /// </summary>
        /// <param name="displayName">display name property of attribute </param>
        public ITCDisplayValueExpandableObjectConverterAttribute(string displayName)
        {
            this.displayName = displayName;
            // Both fields start equal. Setting DisplayName later leaves DisplayValue unchanged.
            this.displayValue = displayName;
        }
    }
}
