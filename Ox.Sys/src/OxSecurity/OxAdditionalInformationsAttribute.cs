/*
 * Assembly-level attribute, at most one per assembly and not inherited, that carries two flags,
 * IncludeVersion and IncludeLanguage.
 */
using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxSecurity
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false, Inherited=false)]
    public sealed class OxAdditionalInformationsAttribute : OxBaseAttribute
    {
        private Boolean includeVersion;

        private Boolean includeLanguage;
        public Boolean IncludeLanguage
        {
            get { return includeLanguage; }
            set { includeLanguage = value; }
        }

        public Boolean IncludeVersion { get { return includeVersion; } set { includeVersion = value; } }

        /// <summary>
        /// Both flags start true, so a named argument is only needed to switch one of them off.
        /// </summary>
        public OxAdditionalInformationsAttribute() { includeVersion = true; includeLanguage = true; }
    }
}
