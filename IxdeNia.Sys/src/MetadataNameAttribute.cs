using System;
using System.Reflection;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys {
    /// <summary>
    /// Définit le nom alternatif pour l'assembly dont l'attribut est associé.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
    public sealed class MetadataNameAttribute : ITCBaseAttribute {
        /// <summary>
        /// Not checked for null or empty, so the stored name is returned exactly as it was given.
        /// </summary>
        readonly private String dataName;

        /// <summary>
        /// Retourne le nom de la Meta données associé
        /// </summary>
        public String DataName {
            get { return dataName; }
        }

        /// <summary>
        /// Définit le nom alternatif pour l'assembly dont l'attribut est associé.
        /// </summary>
        /// <param name="dataName"></param>
        public MetadataNameAttribute(string dataName) {
            this.dataName = dataName;
        }
    }
}
