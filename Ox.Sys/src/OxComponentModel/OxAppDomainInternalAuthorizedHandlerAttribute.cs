/*
 * Repeatable assembly-level attribute naming an assembly by string, with a settable LoadAssembly
 * flag; the constructor rejects a null, empty or whitespace-only name, so every instance holds a
 * non-blank Assembly value.
 */
using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = true)]
    public sealed class OxAppDomainInternalAuthorizedHandlerAttribute : OxBaseAttribute
    {
        private readonly string assembly;
        private bool loadAssembly;

        public bool LoadAssembly { get { return loadAssembly; } set { loadAssembly = value; } }

        public string Assembly
        {
            get { return assembly; }
        }

        public OxAppDomainInternalAuthorizedHandlerAttribute(string assembly)
        {
            if (STRUtils.IsNullOrWhiteSpace(assembly)) { throw new OxArgumentException("not defined : assembly"); }
            this.assembly = assembly;
        }
    }
}
