namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Ox.Tests
{
    internal static class TestAssemblyInit
    {
        internal const string NoStart = "Ox.Tests.NoStart";

        /// <summary>
        /// The program installs its configuration manager and starts the class registry before
        /// anything else runs (OxContextApplication.BeginInit); static helpers read their sections
        /// once, at first use. The tests do the same when their assembly loads, whatever test
        /// runs first, except in a domain where the program's own start-up runs (NoStart set).
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start()
        {
            if (System.AppDomain.CurrentDomain.GetData(NoStart) != null) return;
            // The program's exe is loaded before its start, so the registry finds it among the
            // loaded assemblies. Mono raises no AssemblyLoad in a domain for an assembly that
            // another domain (DatabaseFromNothingTests' and the like) loaded first.
            System.Reflection.Assembly.Load("Ox.DataPlug.Application");
            Ox.Tests.Sys.SysTestContext.Init();
        }
    }
}
