using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Threading;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.OxSys;
using Xunit;

[assembly: OxSetIdMessage("Ox.Tests.Ping", typeof(Ox.Tests.ApplicationDomain.Ping))]

namespace Ox.Tests.ApplicationDomain
{
    /// <summary>
    /// The message sent to the plug-in's domain and its reply.
    /// </summary>
    [Serializable]
    public enum Ping { Ping, Pong }

    public class PlugInAppDomainTests
    {
        /// <summary>
        /// A plug-in as small as the loader accepts (an assembly marked for it), with a handler
        /// that answers Ping with Pong to the owner domain.
        /// </summary>
        private const string PlugInSource = @"
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;
using Ox.Tests.ApplicationDomain;
[assembly: Ox.Sys.OxComponentModel.OxPlugIn.OxPlugInAssembly]
[assembly: OxAppDomainAuthorizedHandler(true)]
[assembly: OxAppDomainHandlerRegistry(typeof(PingHandler))]
sealed class PingHandler : AbstractAppDomainHandler
{
    // The domain's OxAppDomain is current only once the domain has started.
    protected override void DoInitialize(object sender)
    {
        ((IOxAppDomainContextEvents)sender).OnStarted += (o, e) =>
            OxRuntimeAppDomain.CurrentDomain.OxAppDomProc += m =>
            {
                if (Ping.Ping.Equals(m.Message))
                    OxRuntimeAppDomain.CurrentDomain.SendMessageOwner(Ping.Pong, false);
            };
    }
    protected override void DoFinalize(object sender) { }
}";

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
            foreach (string reference in new[] { "Ox.Sys.dll", "Ox.Sys.Contracts.dll", "IxdeNia.Sys.Core.dll", "IxdeNia.Sys.dll", "Valnetia.Framework.System.ApplicationDomain.dll", "Ox.Tests.dll" })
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
        /// it; a message sent to that domain gets its reply; the domain is unloaded.
        /// </summary>
        [Fact]
        public void PlugInLoadedInItsOwnDomainAndUnloaded()
        {
            Assert.NotNull(TestAppDomainContext.Current);
            // The program's start-up starts the message registry through its handler list.
            OxRegisterMessages.StartRecording(TestAppDomainContext.Current);
            IOxAppDomain domain = OxRuntimeAppDomain.CurrentDomain;

            IDataResult<IOxAppDomainChild> loaded = domain.LoadPlugIn("OxTestPlugIn", BuildPlugIn("OxTestPlugIn", PlugInSource));

            Assert.False(loaded.IsError, loaded.IsError ? loaded.Error.ToString() : null);
            IOxAppDomainChild child = loaded.Data;
            Assert.True(child.Identity.IsPlugIn);
            Assert.Equal("OxTestPlugIn", child.Identity.EntryAssemblyName.Name);
            Assert.True(domain.IsLoad("OxTestPlugIn"));

            object reply = null;
            var replied = new ManualResetEvent(false);
            // This domain's own sent message comes through here too: only the reply is taken.
            DefOxAppDomProc onReply = message =>
            {
                if (Ping.Pong.Equals(message.Message)) { reply = message.Message; replied.Set(); }
            };
            domain.OxAppDomProc += onReply;
            try
            {
                // The plug-in's domain connects back to this domain's pipe server in the background:
                // until it has, the server does not know it as a client.
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    try { domain.SendMessage(child, Ping.Ping, false); return true; }
                    catch (Ox.Sys.MessagingSystems.MessagingSystemsException) { return false; }
                }, 10000), "plug-in domain not connected");
                Assert.True(replied.WaitOne(10000), "no reply");
                Assert.Equal(Ping.Pong, reply);
            }
            finally
            {
                domain.OxAppDomProc -= onReply;
            }

            domain.UnLoadAppDomain(child);
            Assert.False(domain.IsLoad("OxTestPlugIn"));
        }
    }
}
