using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DordeVel;
using IxdeNia.Sys.Utils;
using Ox.DataPlug.Application;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.UI;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Tests.OxServicesData;
using Ox.Tests.ProxyApplicationServices;
using Xunit;

namespace Ox.Tests.DataPlugApplication
{
    /// <summary>
    /// The start arguments, read by the program's own end of initialization (Program's
    /// EndInitBehavior handler) on a later start against the shop stand-in: NOSCHEDULER leaves the
    /// scheduler off, AUTOCONNECT=site signs in to that account without the account list, and
    /// SERVICEMODE shows no window, an account it can't pick being an error.
    /// </summary>
    public class StartArgsTests : IDisposable
    {
        private readonly ShopStandIn shop = new ShopStandIn();
        private readonly StartArgsRunner runner;

        public StartArgsTests()
        {
            AppDomain domain = AppDomain.CreateDomain("DataPlugStartArgs", null, AppDomain.CurrentDomain.SetupInformation);
            runner = (StartArgsRunner)domain.CreateInstanceAndUnwrap(typeof(StartArgsRunner).Assembly.FullName, typeof(StartArgsRunner).FullName);
        }

        public void Dispose() { shop.Dispose(); }

        [Fact]
        public void NoScheduler_StartsWithTheSchedulerOff()
        {
            Assert.Equal("OK, scheduler True", runner.Start(shop.Port, false));
            Assert.Equal("OK, scheduler False", runner.Start(shop.Port, false, "NOSCHEDULER"));
        }

        [Fact]
        public void AutoConnect_SignsInToThatAccountWithoutTheAccountList()
        {
            // The account has a password: without AUTOCONNECT the account list opens.
            Assert.Equal("OK PasswordForm, scheduler True, shop.valnetia.com",
                runner.Start(shop.Port, true, "AUTOCONNECT=shop.valnetia.com") + ", " + runner.AccountName());
        }

        /// <summary>
        /// The saved token refused (503): one welcome wizard signs in again, then the start goes on
        /// to the main window with the one account (a second wizard opened after the first).
        /// </summary>
        [Fact]
        public void RefusedToken_OneWelcomeWizardThenTheMainWindow()
        {
            Assert.Equal("OK WelcomeWizardForm, scheduler True, Main, accounts 1", runner.StartWithARefusedToken(shop.Port));
        }

        /// <summary>
        /// The saved token refused (503), Cancel on the welcome wizard's first page ends the start
        /// as a user's close (no message, no "OK" going on to the main window), the token not
        /// replaced.
        /// </summary>
        [Fact]
        public void RefusedToken_CancelOnTheWelcomeWizardEndsTheStart()
        {
            Assert.Equal(" WelcomeWizardForm, scheduler True, token Tforgotten", runner.StartWithARefusedToken(shop.Port, true));
        }

        [Fact]
        public void ServiceMode_OpensNoWindow_AnAccountItCannotPickIsAnError()
        {
            Assert.Equal("Account: 'other.site' can not be initialized..., scheduler True",
                runner.Start(shop.Port, true, "SERVICEMODE", "AUTOCONNECT=other.site"));
        }
    }

    public sealed class StartArgsRunner : MarshalByRefObject
    {
        private bool firstStarted;
        // The contexts replaced stay held: a context collected would clear the application's.
        private readonly List<object> contexts = new List<object>();

        /// <summary>
        /// After the first start (protect: the account then gets a password), runs Program's
        /// EndInitBehavior with the given arguments and the shop's URL. A password asked is typed,
        /// any other dialog is closed. Returns the shutdown reason or OK, the dialogs opened and
        /// whether the application starts its scheduler.
        /// </summary>
        public string Start(int shopPort, bool protect, params string[] startArgs)
        {
            if (!firstStarted) new StartRunner().FirstStart(shopPort);
            firstStarted = true;
            if (protect)
            {
                InnerServicesHelper.DataAccount.Password = "secret";
                InnerServicesHelper.SaveAccountData(true, false);
            }
            return Start(shopPort, form =>
            {
                if (form is PasswordForm)
                {
                    form.Controls.Find("passwordTextBox", true).Single().Text = "secret";
                    ((IButtonControl)form.Controls.Find("okButton", true).Single()).PerformClick();
                }
                else form.Close();
            }, startArgs);
        }

        /// <summary>
        /// After the first start, the saved token one the shop does not know (as once the shop's
        /// server has restarted): Program's start, each welcome wizard it opens driven as a user
        /// does (Next, Next, Next, Finish), then the application's end of init. What Start returns,
        /// the main window's class and the count of accounts. With cancel, the wizard's Cancel is
        /// pressed on its first page instead: what Start returns and the saved token.
        /// </summary>
        public string StartWithARefusedToken(int shopPort, bool cancel = false)
        {
            new StartRunner().FirstStart(shopPort);
            DataPlugTestContext.Execute("UPDATE Accounts SET Token = @Token", new KeyValuePair<string, object>("Token", "Tforgotten"));
            Form wizard = null;
            Action<Form> drive = null;
            string started = Start(shopPort, form =>
            {
                if (cancel) { StartRunner.PressCancel(form); return; }
                if (form != wizard) drive = StartRunner.WelcomeWizardKeepingExcel();
                wizard = form;
                drive(form);
            });
            if (cancel) return started + ", token " + DataPlugTestContext.Select("SELECT Token FROM Accounts").Single();
            OxApplication.CurrentApplication.ContextApplication.EndInit();
            using (Form main = OxApplication.CurrentApplication.ContextApplication.MainForm)
                return started + ", " + main.GetType().Name + ", accounts " + InnerServicesHelper.CountAccountData();
        }

        private string Start(int shopPort, Action<Form> act, params string[] startArgs)
        {
            Settings.Default.FirstStart = false;
            contexts.Add(OxApplication.CurrentApplication.ContextApplication);
            var application = new OxContextApplication(ConfigurationUtils.DefautConfigManager,
                startArgs.Concat(new[] { "URL=http://127.0.0.1:" + shopPort + "/shop" }).ToArray());
            // The settings that the first start's BeginInit read (it runs once in a domain): a new
            // token's session lock reads them.
            typeof(OxContextApplication).GetField("setting", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(application, OxApplication.CurrentApplication.ContextApplication.Setting);
            typeof(OxApplication).GetProperty("ContextApplication").SetValue(OxApplication.CurrentApplication, application);
            var args = new OxApplicationArgs();

            List<Form> opened = new List<Form>();
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (form == null) return;
                    if (!opened.Contains(form)) opened.Add(form);
                    act(form);
                };
                timer.Start();
                typeof(FilesResources).Assembly.GetType("Ox.DataPlug.Application.Program")
                    .GetMethod("CurrentApplication_EndInitBehavior", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { this, args });
            }
            return (args.ForceShutdown ? args.GetShutdownReason().ErrorDetails : "OK") + (opened.Count > 0 ? " " : "")
                + string.Join(",", opened.Select(f => f.GetType().Name)) + ", scheduler " + application.StartScheduler;
        }

        public string AccountName() { return InnerServicesHelper.DataAccount.Name; }
    }
}
