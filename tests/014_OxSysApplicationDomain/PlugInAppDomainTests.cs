using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.OxSys;
using Xunit;

namespace Ox.Tests.ApplicationDomain
{
    public class PlugInAppDomainTests
    {
        /// <summary>
        /// A plug-in as small as the loader accepts: an assembly marked for it.
        /// </summary>
        private const string PlugInSource = "[assembly: Ox.Sys.OxComponentModel.OxPlugIn.OxPlugInAssembly]";

        /// <summary>
        /// Compiles <paramref name="source"/> to TestPlugIn/<paramref name="name"/>.dll under the
        /// application's directory.
        /// </summary>
        internal static string BuildPlugIn(string name, string source)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(baseDir, "TestPlugIn");
            Directory.CreateDirectory(dir);
            var options = new CompilerParameters { OutputAssembly = Path.Combine(dir, name + ".dll") };
            foreach (string reference in new[] { "Ox.Sys.dll", "Ox.Sys.Contracts.dll", "IxdeNia.Sys.Core.dll", "IxdeNia.Sys.dll" })
                options.ReferencedAssemblies.Add(Path.Combine(baseDir, reference));
            using (var provider = new Microsoft.CSharp.CSharpCodeProvider())
            {
                CompilerResults results = provider.CompileAssemblyFromSource(options, source);
                Assert.False(results.Errors.HasErrors, string.Join("\n", results.Errors.Cast<CompilerError>()));
            }
            return options.OutputAssembly;
        }

        /// <summary>
        /// A plug-in is loaded by file name into its own AppDomain, whose plug-in loader accepts
        /// it, and the domain is unloaded.
        /// </summary>
        [Fact]
        public void PlugInLoadedInItsOwnDomainAndUnloaded()
        {
            Assert.NotNull(TestAppDomainContext.Current);
            IOxAppDomain domain = OxRuntimeAppDomain.CurrentDomain;

            IDataResult<IOxAppDomainChild> loaded = domain.LoadPlugIn("OxTestPlugIn", BuildPlugIn("OxTestPlugIn", PlugInSource));

            Assert.False(loaded.IsError, loaded.IsError ? loaded.Error.ToString() : null);
            IOxAppDomainChild child = loaded.Data;
            Assert.True(child.Identity.IsPlugIn);
            Assert.Equal("OxTestPlugIn", child.Identity.EntryAssemblyName.Name);
            Assert.True(domain.IsLoad("OxTestPlugIn"));

            domain.UnLoadAppDomain(child);
            Assert.False(domain.IsLoad("OxTestPlugIn"));
        }
    }
}
