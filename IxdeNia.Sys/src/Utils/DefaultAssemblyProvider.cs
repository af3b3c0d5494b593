using System;
using System.IO;
using System.Reflection;

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Assembly provider of the current application domain.
    /// </summary>
    internal sealed class DefaultAssemblyProvider : AbstractAssemblyProvider
    {
        /// <summary>
        /// A path to an existing file is loaded from that file; anything else is taken as an
        /// assembly name.
        /// </summary>
        public override Assembly Load(string assemblyName)
        {
            if (STRUtils.IsNullOrEmpty(assemblyName))
                throw new ITCArgNullException("assemblyName");
            if (File.Exists(assemblyName))
                return Assembly.LoadFrom(assemblyName);
            return Assembly.Load(assemblyName);
        }

        public override Assembly Load(AssemblyName assemblyName)
        {
            return Assembly.Load(assemblyName);
        }

        public override AssemblyName GetAssemblyName(string assemblyName)
        {
            return new AssemblyName(assemblyName);
        }

        public override Assembly GetEntryAssembly()
        {
            return Assembly.GetEntryAssembly();
        }

        public override Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }
    }
}
