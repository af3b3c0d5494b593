/*
 * Runs ExportTaskClient through the scheduled-task base the way the scheduler would, then checks
 * what the run left behind. Each test first signs in a fresh account row, with or without email
 * notification, and sets ExportTaskClient's static Outcome or Thrown. Run then starts the task and
 * blocks until WorkCompleted. After that, History reads the account's SchedulerTaskHistory rows
 * and ShopForms drains the requests the shop stub received. Outcome and Thrown are static, so
 * Dispose clears them, and the synchronization context is replaced while a test runs and restored
 * when it ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.Tests.CRUDServices;
using Ox.Tests.Network;
using Ox.Tests.ProxyApplicationServices;
using Ox.WinApplicationServices.Scheduling;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Xunit;

namespace Ox.Tests.WinApplicationServices
{
    /// <summary>A connector's task client: its run ends with the result (or the exception) the test sets.</summary>
    [SQLFieldIndexSettingTaskGroupe(indice: 3, DefaultPosition = 4)]
    public sealed class ExportTaskClient : AbstractDataplugSchedulerClient
    {
        /// <summary>
        /// Static, so OnWork can read them on any instance; the client's own code never sets them.
        /// </summary>
        public static IResult Outcome;
        public static Exception Thrown;

        protected override void OnWork(WorkStartedArgs args)
        {
            // Thrown takes precedence over Outcome; the failure test shows a thrown run recorded
            // with status 500 and the exception message in its report file.
            if (Thrown != null)
                throw Thrown;
            AddResult(Outcome);
        }
    }

    /// <summary>
    /// Ox.WinApplicationServices's scheduled-task base running a task as the scheduler runs it: the run's history row in
    /// the local database with its report file, and the failure notice queued on the shop (the
    /// stand-in of tests/Ox.ProxyApplicationServices) for an account that asks for one.
    /// </summary>
    public sealed class SchedulerClientTests : IDisposable
    {
        /// <summary>
        /// Captured when the test instance is created so that Dispose can put it back.
        /// </summary>
        private readonly SynchronizationContext previous = SynchronizationContext.Current;

        public SchedulerClientTests()
        {
            // xUnit creates a new instance for each test, so each test starts with a freshly
            // initialised database.
            SchedulerTestContext.InitDataBase();
            // The run completes on a pool thread, not on a form thread another test left behind.
            SynchronizationContext.SetSynchronizationContext(null);
        }

        public void Dispose()
        {
            // Cleared so that a later test never inherits another test's outcome or exception.
            ExportTaskClient.Outcome = null;
            ExportTaskClient.Thrown = null;
            SynchronizationContext.SetSynchronizationContext(previous);
        }

        private static TestIdentity SignIn(int account, bool emailNotification)
        {
            using (var accounts = new AccountCRUDService())
            {
                var row = new DataAccount();
                row.Id = account;
                row.Name = "Shop " + account;
                // EmailNotification decides whether a failure queues a notice, and the subject set
                // here appears in that notice.
                row.EmailNotification = emailNotification;
                row.EmailNotificationSubject = "Task failed on shop " + account;
                // Add returns the stored id; matching it to the account confirms that the explicit
                // id was kept.
                Assert.Equal(account, accounts.Add(row).Data);
            }
            var identity = new TestIdentity(account);
            // The signed-in identity's account is what History filters on through AccountsId.
            OxSecurityPrincipal.SetIdentity(identity);
            return identity;
        }

        private static TestScheduleTask Run(string name, bool savedHistory = true)
        {
            // SavedHistory is the switch that the last test turns off to get a run with no history
            // row.
            var task = new TestScheduleTask(name, typeof(ExportTaskClient), new SettingScheduleTask { SavedHistory = savedHistory });
            using (var client = new ExportTaskClient())
            using (var completed = new ManualResetEventSlim())
            {
                // The handler is attached before DoWork so that a fast completion is not missed.
                client.WorkCompleted += (sender, args) => completed.Set();
                client.DoWork(task);
                // Waits up to 20 seconds and fails the test if the run never completes.
                Assert.True(completed.Wait(20000));
            }
            return task;
        }

        private static List<object[]> History(int account)
        {
            // Tests index the returned columns in this order: 0 TaskName, 1 Succeeded, 2
            // StatusCode, 3 FileName, 4 Libelle, 5 EndDate.
            return SchedulerTestContext.Rows("SELECT TaskName, Succeeded, StatusCode, FileName, Libelle, EndDate FROM SchedulerTaskHistory WHERE AccountsId = @Account",
                SchedulerTestContext.P("Account", account));
        }

        /// <summary>The requests the shop got within a short wait, as their forms.</summary>
        private static List<string> ShopForms(HttpStub stub)
        {
            var forms = new List<string>();
            HttpStub.Request request;
            // Each TryTake waits up to 1000 ms, so the loop ends only after a full second passes
            // with no new request.
            while (stub.Requests.TryTake(out request, 1000))
                forms.Add(WebUtility.UrlDecode(ShopServer.Form(request)));
            return forms;
        }

        [Fact]
        public void RunIsRecordedWithItsReportFileAndPurged()
        {
            SignIn(4310, false);
            ExportTaskClient.Outcome = new ResultService(200, "12 products sent");
            TestScheduleTask task = Run("ExportTaskClient");

            object[] row = Assert.Single(History(4310));
            Assert.Equal("ExportTaskClient", row[0]);
            Assert.True(Convert.ToBoolean(row[1]));
            Assert.Equal(200, Convert.ToInt32(row[2]));
            Assert.Equal("ExportTaskClient label", row[4]);
            Assert.NotEqual(DBNull.Value, row[5]);
            string file = (string)row[3];
            // The report file sits in a folder named after the account.
            Assert.Contains(Path.DirectorySeparatorChar + "4310" + Path.DirectorySeparatorChar, file);
            Assert.Equal("12 products sent", File.ReadAllText(file));

            // The last run is read back through the client, as the scheduler reads it at start.
            using (var client = new ExportTaskClient())
            {
                IOxSchedulerTaskHistory last = client.GetLastTaskHistory(task);
                Assert.True(last.Succeeded);
                Assert.Equal(file, last.FileName);

                // Purging must remove both the history rows and their report file, as the two
                // checks below show.
                client.PurgeTaskHistories(task);
            }
            Assert.Empty(History(4310));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void FailedRunIsRecordedAndNoticeQueuedForTheAccount()
        {
            HttpStub stub = ShopServer.Stub;
            // Drains requests left by earlier tests so that only this run's forms are counted.
            ShopForms(stub);
            SignIn(4311, true);
            ExportTaskClient.Thrown = new InvalidOperationException("Export failed: no connection to the ERP");
            Run("ExportTaskClient");

            object[] row = Assert.Single(History(4311));
            Assert.False(Convert.ToBoolean(row[1]));
            // An exception thrown by the work is recorded as status 500.
            Assert.Equal(500, Convert.ToInt32(row[2]));
            Assert.Contains("no connection to the ERP", File.ReadAllText((string)row[3]));

            // Exactly one AddToEmailQueue request is expected; the trailing "&" keeps a longer
            // method name from matching.
            string notice = Assert.Single(ShopForms(stub), f => f.Contains("Method=AddToEmailQueue&"));
            Assert.Contains("Task failed on shop 4311", notice);
            Assert.Contains("Export failed: no connection to the ERP", notice);
        }

        [Fact]
        public void FailureOfAnAccountWithoutNoticeQueuesNothing()
        {
            HttpStub stub = ShopServer.Stub;
            ShopForms(stub);
            SignIn(4312, false);
            // Here the failure comes from a 500 result rather than from an exception, and the
            // account has notification turned off.
            ExportTaskClient.Outcome = new ResultService(500, "Export failed");
            Run("ExportTaskClient");

            Assert.False(Convert.ToBoolean(Assert.Single(History(4312))[1]));
            Assert.DoesNotContain(ShopForms(stub), f => f.Contains("Method=AddToEmailQueue&"));
        }

        [Fact]
        public void RunOfATaskKeepingNoHistoryLeavesNoRow()
        {
            SignIn(4313, false);
            ExportTaskClient.Outcome = new ResultService(200, "done");
            // With SavedHistory false, the run still completes but writes no history row.
            Run("ExportTaskClient", savedHistory: false);
            Assert.Empty(History(4313));
        }
    }
}
