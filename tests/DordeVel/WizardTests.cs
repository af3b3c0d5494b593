/*
 * Drives the wizard control on a real form and checks the order of its switch events, the hand-off
 * of one switch to a worker thread, and finishing on the last page. QueueContext replaces the test
 * thread's synchronization context so that callbacks posted from the worker wait in a queue.
 * WaitFor drains that queue and pumps Windows Forms messages until a condition holds or ten
 * seconds pass. The first test needs a set order: make the form, install the queue, then switch
 * pages. The second test checks that a before-switch handler can change the target page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DordeVel.UI.Wizard;
using Xunit;

namespace Ox.Tests.DordeVel
{
    public class WizardTests
    {
        /// <summary>
        /// Post only enqueues, so nothing posted runs until RunPosted is called on the test's own
        /// thread; Send is not overridden and keeps the base class behavior of running the callback
        /// at once.
        /// </summary>
        internal sealed class QueueContext : System.Threading.SynchronizationContext
        {
            private readonly System.Collections.Concurrent.ConcurrentQueue<Action> queue = new System.Collections.Concurrent.ConcurrentQueue<Action>();
            public override void Post(System.Threading.SendOrPostCallback d, object state) { queue.Enqueue(() => d(state)); }
            /// <summary>
            /// Loops until the queue is empty, so a callback that posts another callback while it
            /// runs has that one run in the same call too.
            /// </summary>
            public void RunPosted() { Action a; while (queue.TryDequeue(out a)) a(); }
        }

        private readonly QueueContext posted = new QueueContext();

        /// <summary>
        /// Polls for at most ten seconds; the condition is checked once more after the loop, so a
        /// condition met on the very last pass still passes and one never met fails the test.
        /// </summary>
        private void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                posted.RunPosted();
                Application.DoEvents();
            }
            Assert.True(done());
        }

        [Fact]
        public void Wizard_GoesForwardAndBackThroughItsPagesAndFinishes()
        {
            using (Form form = new Form())
            {
                // EnabledBackgroundWorker lets a page that asks for it run its BeforeSwitchPages
                // handler on a worker thread instead of the UI thread.
                OxWizard wizard = new OxWizard { Dock = DockStyle.Fill, EnabledBackgroundWorker = true };
                OxWizardPage welcome = new OxWizardPage { Style = OxWizardPageStyle.Welcome };
                // Leaving the process page runs BeforeSwitchPages on the worker, as the download wizard's designer names it;
                // AfterSwitchPages, which shows the results, stays on the UI thread.
                OxWizardPage process = new OxWizardPage { EnabledBackgroundWorkerNext = WizardPageBackgroundWorker.Enabled };
                OxWizardPage finish = new OxWizardPage { Style = OxWizardPageStyle.Finish };
                form.Controls.Add(wizard);
                wizard.Pages.AddRange(new[] { welcome, process, finish });
                List<string> events = new List<string>();
                List<int> progress = new List<int>();
                // refuse cancels only the first attempt to go from page 0 to page 1 and then
                // clears itself, so the first Next stays on the welcome page and the second one
                // moves.
                bool refuse = true, finished = false;
                object result = null;
                wizard.BeforeSwitchPages += (s, e) =>
                {
                    events.Add("before " + e.OldIndex + ">" + e.NewIndex);
                    if (e.OldIndex == 0 && e.NewIndex == 1 && refuse) { refuse = false; e.Cancel = true; }
                    if (e.OldIndex == 1 && e.NewIndex == 2)
                    {
                        // Progress is reported from inside the worker's handler, and the test
                        // expects exactly one value, 50, in the list. e.Argument carries "results"
                        // across to AfterSwitchPages, which stores it in result.
                        wizard.ReportProgress(50);
                        e.Argument = "results";
                    }
                };
                // The id of the test thread lets the after handler tag any call made from another
                // thread; the expected event list has no tags, so every AfterSwitchPages must run
                // on this thread.
                int ui = System.Threading.Thread.CurrentThread.ManagedThreadId;
                wizard.AfterSwitchPages += (s, e) =>
                {
                    events.Add("after " + e.OldIndex + ">" + e.NewIndex + (System.Threading.Thread.CurrentThread.ManagedThreadId == ui ? "" : " off the UI thread"));
                    result = e.Argument;
                };
                wizard.ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);
                wizard.Finish += (s, e) => finished = true;
                form.Show();
                // The worker reports back through the context of the thread that starts it. Mono's
                // WindowsFormsSynchronizationContext posts to the first thread that made one, which
                // in a test run may be another test's thread: this thread gets a queue of its own,
                // which WaitFor runs (set once the form is made, as making it installs Mono's).
                System.Threading.SynchronizationContext.SetSynchronizationContext(posted);

                Assert.Same(welcome, wizard.SelectedPage);
                wizard.Next();
                Assert.Same(welcome, wizard.SelectedPage);
                wizard.Next();
                Assert.Same(process, wizard.SelectedPage);
                wizard.Back();
                Assert.Same(welcome, wizard.SelectedPage);
                wizard.Next();
                wizard.Next();
                // The switch from the process page goes through the worker, so Next returns before
                // it is done; the test waits for both the new page and IsBusy turning false,
                // running posted callbacks meanwhile.
                WaitFor(() => wizard.SelectedPage == finish && !wizard.IsBusy);
                Assert.Equal("results", result);
                Assert.Equal(new[] { 50 }, progress.ToArray());
                // Traced from the calls: the first Next is cancelled and logs only a before entry;
                // the second goes 0>1; Back goes 1>0; then two Nexts go 0>1 and 1>2.
                Assert.Equal(new[] { "before 0>1", "before 0>1", "after 0>1", "before 1>0", "after 1>0",
                    "before 0>1", "after 0>1", "before 1>2", "after 1>2" }, events.ToArray());
                // On the last page Next finishes, and says so beside Cancel.
                Assert.Equal(new[] { "< Back", "Terminer", "Cancel" }, wizard.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).Select(b => b.Text).ToArray());

                // Next on the last page raises Finish; the assertions expect the form's
                // DialogResult to be OK and the form to be hidden.
                wizard.Next();
                Assert.True(finished);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void Wizard_GoesToThePageABeforeSwitchHandlerNames()
        {
            // As the image import wizard skips its product page by raising NewIndex.
            using (OxWizard wizard = new OxWizard())
            {
                OxWizardPage first = new OxWizardPage(), skipped = new OxWizardPage(), last = new OxWizardPage();
                wizard.Pages.AddRange(new[] { first, skipped, last });
                int progressIndex = -1;
                // Every before handler raises NewIndex by one, so Next from page 0 asks for page 1
                // and lands on page 2, skipping the middle page.
                wizard.BeforeSwitchPages += (s, e) => ++e.NewIndex;
                wizard.AfterSwitchPages += (s, e) => wizard.ReportProgress(10);
                // progressIndex is expected to be 2: the progress event carries the index the
                // wizard actually switched to, not the one Next first asked for.
                wizard.ProgressChanged += (s, e) => progressIndex = e.NewIndex;

                wizard.Next();
                Assert.Same(last, wizard.SelectedPage);
                Assert.Equal(2, progressIndex);
            }
        }
    }
}
