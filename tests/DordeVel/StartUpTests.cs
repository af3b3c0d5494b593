using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DordeVel;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Helpers;
using Xunit;

namespace Ox.Tests.DordeVel
{
    /// <summary>
    /// OxApplication.Run in a domain of its own: the application is the domain's one context, set
    /// once a domain, and its start-up starts the class registry, once a domain. The domain is left to end with the tests' own (Mono may fail on types once a
    /// domain is unloaded).
    /// </summary>
    public sealed class StartUpRunner : MarshalByRefObject
    {
        public static StartUpRunner NewDomain(string name)
        {
            AppDomain domain = AppDomain.CreateDomain(name, null, AppDomain.CurrentDomain.SetupInformation);
            // OxApplication installs the configuration and starts the class registry itself.
            domain.SetData(TestAssemblyInit.NoStart, true);
            return (StartUpRunner)domain.CreateInstanceAndUnwrap(typeof(StartUpRunner).Assembly.FullName, typeof(StartUpRunner).FullName);
        }

        public StartUpRunner()
        {
            if (System.Reflection.Assembly.GetEntryAssembly() == null)
                AssemblyUtils.Provider = new Ox.Tests.OxSys.TestEntryAssemblyProvider();
        }

        /// <summary>
        /// Runs the application as Program.Main does, with a handler on each start-up event; the
        /// handler of stopAt shuts start-up down. Returns the events in the order raised, or the
        /// failure.
        /// </summary>
        public string Run(string stopAt)
        {
            List<string> raised = new List<string>();
            try
            {
                OxApplication app = OxApplication.CurrentApplication;
                Func<string, OxApplicationHandler> record = name => (s, args) =>
                {
                    raised.Add(name);
                    if (name == stopAt) args.Shutdown(ResultServiceHelper.NewError("stopped at " + name));
                };
                app.BeginInitBehavior += record("BeginInitBehavior");
                app.EndInitBehavior += record("EndInitBehavior");
                app.OnAfterInit += record("OnAfterInit");
                app.BeforeInitContexAsync += record("BeforeInitContexAsync");
                app.AfterInitContexAsync += record("AfterInitContexAsync");
                app.BeforeLockApp += record("BeforeLockApp");
                app.AfterLockApp += record("AfterLockApp");
                app.OnEndInit += record("OnEndInit");
                app.OnFinalize += (s, args) => raised.Add("OnFinalize:" + (args.ForceShutdown ? args.GetShutdownReason().ErrorDetails : "none"));
                app.OnStarted += (s, e) =>
                {
                    raised.Add("OnStarted");
                    // The test process holds the program's assembly, so its main window is made;
                    // it is left out of the loop, these domains having no database for its counters.
                    ApplicationContext context = (ApplicationContext)app.ContextApplication;
                    if (context.MainForm != null) { context.MainForm.Dispose(); context.MainForm = null; }
                    // No main form in the tests: the message loop is ended once it runs.
                    Timer timer = new Timer { Interval = 50 };
                    timer.Tick += (t, a) => { timer.Stop(); raised.Add("Loop"); Application.ExitThread(); };
                    timer.Start();
                };
                OxApplication.Run(ConfigurationUtils.DefautConfigManager, new[] { "NOSCHEDULER" });
                raised.Add("Returned:" + OxApplication.ApplicationIsCreate);
                return string.Join(",", raised);
            }
            catch (Exception e)
            {
                return string.Join(",", raised) + " => " + e;
            }
        }
    }

    public class StartUpTests
    {
        [Fact]
        public void Run_RaisesTheStartUpStepsInOrderThenRunsTheLoopAndFinalizes()
        {
            string raised = StartUpRunner.NewDomain("OxStartUp").Run(null);
            // On failure the message gives what was raised and the exception in full.

            Assert.True("BeginInitBehavior,EndInitBehavior,OnAfterInit,BeforeInitContexAsync,AfterInitContexAsync,"
                + "BeforeLockApp,AfterLockApp,OnEndInit,OnStarted,Loop,OnFinalize:none,Returned:False" == raised, raised);
        }

        [Fact]
        public void Run_AHandlerShuttingDown_StopsTheLaterStepsAndItsReasonReachesTheFinalize()
        {
            string raised = StartUpRunner.NewDomain("OxStartUpStopped").Run("EndInitBehavior");

            Assert.True("BeginInitBehavior,EndInitBehavior,OnFinalize:stopped at EndInitBehavior,Returned:False" == raised, raised);
        }
    }
}
