using System;
using IxdeNia.Sys.AOP;

namespace IxdeNia.Sys
{

    /// <summary>
    /// Définit la version de l'assembly dont l'atttribut est associé.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
    public sealed class DataVersionAttribute : ITCBaseAttribute
    {
        /// <summary>
        /// Stored once at construction and never reassigned, so every read of Version returns the
        /// same instance.
        /// </summary>
        readonly Version version;

        /// <summary>
        /// Retourne la version de l'assembly associée.
        /// </summary>
        public Version Version
        {
            get { return version; }
        }

        /// <summary>
        /// Internal overload used by MetaDataUtils to wrap an assembly version without parsing a
        /// string.
        /// </summary>
        internal DataVersionAttribute(Version version)
        {
            this.version = version;
        }

        /// <summary>
        /// Définit la version de l'assembly dont l'atttribut est associé.
        /// </summary>
        /// <param name="version">Définition de la version contenue dans-ce-dernièr sous la forme M.m.R.S</param>
        public DataVersionAttribute(String version)
        {
            this.version = new Version(version);
        }
    }
}
