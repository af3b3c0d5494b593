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
            Ox.Tests.Sys.SysTestContext.Init();
        }
    }
}
