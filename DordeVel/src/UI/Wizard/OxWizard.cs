/*
 * Keeps one page of Pages visible at a time above a bottom panel of Back, Next and Cancel buttons,
 * and moves between pages through SwitchPages and DoSwitch. The page being left picks, through
 * WorkerMode, which switch events run on a BackgroundWorker. While one runs, the worker field
 * makes IsBusy true, so Next and Back do nothing until the completion handler on the UI thread
 * clears it and continues the switch. The page collection calls ShowPage and UpdateButtons, so
 * adding or removing pages keeps the shown page and the buttons in step. switchNewIndex tags every
 * progress report, and workerIdle lets Join wait for a run to end.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DordeVel.Resources;
using DordeVel.UI.UIInterfaces;
using Ox.Sys.OxComponentModel;

namespace DordeVel.UI.Wizard
{
    #region Source
    /// <summary>
    /// Wizard control: shows one page of Pages at a time with Back, Next and Cancel buttons.
    /// A switch raises BeforeSwitchPages (Cancel keeps the page), then AfterSwitchPages. When
    /// EnabledBackgroundWorker is set and the page left names a switch event in
    /// EnabledBackgroundWorkerNext/Back, that event runs on a background worker; the handler
    /// reports through ReportProgress (raised as ProgressChanged on the UI thread) and
    /// CompletedSwitchPages follows once it ends. Next on the last page raises Finish and closes
    /// the form; Cancel raises Cancel and, unless cancelled, closes the form.
    /// </summary>
    [ToolboxItem(true)]
    public class OxWizard : DevExpress.XtraEditors.XtraUserControl, IOxBackgroundWorker, IOxControl
    {
        /// <summary>
        /// Handler types for the wizard's switch, progress and cancel events; each receives the
        /// event-args type of matching name, while Finish uses a plain EventHandler.
        /// </summary>
        public delegate void BeforeSwitchPagesEventHandler(object sender, BeforeSwitchPagesEventArgs e);
        public delegate void AfterSwitchPagesEventHandler(object sender, AfterSwitchPagesEventArgs e);
        public delegate void CompletedSwitchPagesEventHandler(object sender, CompletedSwitchPagesEventArgs e);
        public delegate void ProgressChangedPagesEventHandler(object sender, ProgressChangedPagesEventArgs e);
        public delegate void CancelActionEventHandler(object sender, CancelActionEventArgs e);

        /// <summary>
        /// The pages in their order; adding one also places it in the wizard.
        /// </summary>
        public sealed class OxWizardPageCollection : Collection<OxWizardPage>
        {
            /// <summary>
            /// The wizard whose Controls, shown page and buttons this collection keeps in step on
            /// every insert and removal.
            /// </summary>
            private readonly OxWizard owner;

            internal OxWizardPageCollection(OxWizard owner) { this.owner = owner; }

            /// <summary>
            /// Goes through Add for each page in array order, so every page gets the InsertItem
            /// handling below; a null array throws when enumerated.
            /// </summary>
            public void AddRange(OxWizardPage[] pages)
            {
                foreach (OxWizardPage page in pages)
                    Add(page);
            }

            protected override void InsertItem(int index, OxWizardPage item)
            {
                // Runs for Add and Insert alike and stores the page first, so the IndexOf calls
                // made by ShowPage and UpdateButtons already find it.
                base.InsertItem(index, item);
                // A page already placed in the wizard, for example by the designer, is not added
                // to Controls a second time.
                if (!owner.Controls.Contains(item))
                    owner.Controls.Add(item);
                // Only the first page inserted into an empty wizard is shown here; later pages
                // arrive hidden through OnControlAdded. UpdateButtons then moves the Finish text
                // to the new last page: adding a third page while the second is shown turns that
                // page's button back to Next.
                if (owner.selectedPage == null)
                    owner.ShowPage(item);
                owner.UpdateButtons();
            }

            protected override void RemoveItem(int index)
            {
                // The removed page is left in the wizard's Controls; only its place in Pages goes.
                OxWizardPage page = this[index];
                base.RemoveItem(index);
                if (page == owner.selectedPage)
                    owner.ShowPage(Count > 0 ? this[Math.Min(index, Count - 1)] : null);
                owner.UpdateButtons();
            }
        }

        private readonly OxWizardPageCollection pages;
        /// <summary>
        /// The visible page, or null when none is shown; its index is always recomputed with
        /// IndexOf rather than stored.
        /// </summary>
        private OxWizardPage selectedPage;
        private Panel buttonPanel;
        private Button backButton;
        private Button nextButton;
        private Button cancelButton;
        private Image welcomeImage;
        /// <summary>
        /// The caller's wish for each button; UpdateButtons combines it with the page position and
        /// the worker lock before setting the button.
        /// </summary>
        private bool nextEnabled = true;
        private bool backEnabled = true;
        /// <summary>
        /// Non-null only from RunWorker until its completion handler runs; IsBusy and
        /// CancellationPending read it.
        /// </summary>
        private BackgroundWorker worker;
        /// <summary>
        /// Index of the page being switched to, sent with every progress report so handlers know
        /// which switch is reporting.
        /// </summary>
        private int switchNewIndex;
        /// <summary>
        /// Set while no worker runs; it starts set, so Join returns at once before any background
        /// switch.
        /// </summary>
        private readonly ManualResetEvent workerIdle = new ManualResetEvent(true);

        public event BeforeSwitchPagesEventHandler BeforeSwitchPages;
        public event AfterSwitchPagesEventHandler AfterSwitchPages;
        public event CompletedSwitchPagesEventHandler CompletedSwitchPages;
        public event ProgressChangedPagesEventHandler ProgressChanged;
        public event CancelActionEventHandler Cancel;
        public event EventHandler Finish;

        /// <summary>
        /// Builds the button panel before any page exists, so OnControlAdded never hides it; the
        /// final LayoutButtons places the buttons before the panel is first resized.
        /// </summary>
        public OxWizard()
        {
            this.pages = new OxWizardPageCollection(this);
            this.buttonPanel = new Panel();
            this.backButton = new Button();
            this.nextButton = new Button();
            this.cancelButton = new Button();
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Height = 44;
            this.backButton.Text = "< Back";
            this.nextButton.Text = SR.Wizard_Next + " >";
            this.cancelButton.Text = SR.OxWizard_ButtonCancel;
            foreach (Button b in new Button[] { this.backButton, this.nextButton, this.cancelButton })
            {
                b.Size = new Size(88, 26);
                b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                this.buttonPanel.Controls.Add(b);
            }
            // Keeps the buttons against the right edge whenever the panel width changes.
            this.buttonPanel.Resize += (s, e) => LayoutButtons();
            this.backButton.Click += (s, e) => Back();
            this.nextButton.Click += (s, e) => Next();
            this.cancelButton.Click += (s, e) => DoCancel();
            this.Controls.Add(this.buttonPanel);
            this.Size = new Size(500, 360);
            LayoutButtons();
        }

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OxWizardPageCollection Pages { get { return pages; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OxWizardPage SelectedPage
        {
            get { return selectedPage; }
            // Setting it shows the page directly: no switch event is raised and no worker runs.
            // Null hides every page and leaves Next and Back disabled.
            set
            {
                // Only pages already in Pages may be shown, so UpdateButtons finds an index for
                // any non-null selection.
                if (value != null && !pages.Contains(value))
                    throw new ArgumentException("The page is not in Pages.", "value");
                ShowPage(value);
            }
        }

        /// <summary>
        /// Picture of the Welcome and Finish pages.
        /// </summary>
        [Category("Ox.Wizard"), DefaultValue(null)]
        public Image WelcomeImage
        {
            get { return welcomeImage; }
            // Asks the shown page to repaint, so the new picture appears without a page switch.
            set { welcomeImage = value; if (selectedPage != null) selectedPage.Invalidate(); }
        }

        [DefaultValue(true)]
        public bool NextEnabled
        {
            get { return nextEnabled; }
            // The button only enables when this flag, the page position and the worker lock all
            // allow it.
            set { nextEnabled = value; UpdateButtons(); }
        }

        [DefaultValue(true)]
        public bool BackEnabled
        {
            get { return backEnabled; }
            set { backEnabled = value; UpdateButtons(); }
        }

        [DefaultValue(true)]
        public bool CancelEnabled
        {
            // Writes the button directly: UpdateButtons never touches Cancel, so it stays
            // clickable while a worker runs unless it is set here.
            get { return cancelButton.Enabled; }
            set { cancelButton.Enabled = value; }
        }

        public string CancelText
        {
            get { return cancelButton.Text; }
            set { cancelButton.Text = value; }
        }

        /// <summary>
        /// Lets pages run their switch events on the background worker.
        /// </summary>
        [Category("Ox.Wizard"), DefaultValue(false)]
        public bool EnabledBackgroundWorker { get; set; }

        /// <summary>
        /// Back and Next are disabled while the background worker runs.
        /// </summary>
        [Category("Ox.Wizard"), DefaultValue(false)]
        public bool EnabledManagerControlsBackgroundWorker { get; set; }

        [Browsable(false)]
        public bool IsBusy { get { return worker != null; } }

        /// <summary>
        /// The wizard itself, as the worker that page handlers report to and check for cancel.
        /// </summary>
        [Browsable(false)]
        public IOxBackgroundWorker OxBackgroundWorker { get { return this; } }

        [Browsable(false)]
        public Button buttonCancel { get { return cancelButton; } }

        [Browsable(false)]
        public bool CancellationPending { get { return worker != null && worker.CancellationPending; } }

        #endregion

        #region Navigation

        /// <summary>
        /// With three pages, Next on index 1 switches to 2; on index 2, the last page, it raises
        /// Finish instead and closes the hosting form.
        /// </summary>
        public void Next()
        {
            if (IsBusy || selectedPage == null) return;
            int index = pages.IndexOf(selectedPage);
            if (index < pages.Count - 1)
                SwitchPages(index, index + 1);
            else
            {
                if (Finish != null)
                    Finish(this, EventArgs.Empty);
                Form form = FindForm();
                if (form != null)
                {
                    // A result that a Finish handler already set on the form is kept; only an
                    // unset result becomes OK.
                    if (form.DialogResult == DialogResult.None)
                        form.DialogResult = DialogResult.OK;
                    form.Close();
                }
            }
        }

        public void Back()
        {
            if (IsBusy || selectedPage == null) return;
            int index = pages.IndexOf(selectedPage);
            // Back on the first page does nothing.
            if (index > 0)
                SwitchPages(index, index - 1);
        }

        /// <summary>
        /// Asks a running worker to stop first, then raises Cancel with old and new index both
        /// equal to the shown page (-1 when none). A handler setting e.Cancel keeps the form open,
        /// but the stop request has already reached the worker.
        /// </summary>
        private void DoCancel()
        {
            if (worker != null)
                worker.CancelAsync();
            int index = pages.IndexOf(selectedPage);
            CancelActionEventArgs e = new CancelActionEventArgs(index, index);
            if (Cancel != null)
                Cancel(this, e);
            if (e.Cancel)
                return;
            Form form = FindForm();
            if (form != null)
            {
                form.DialogResult = DialogResult.Cancel;
                form.Close();
            }
        }

        private WizardPageBackgroundWorker WorkerMode(int oldIndex, int newIndex)
        {
            if (!EnabledBackgroundWorker) return WizardPageBackgroundWorker.None;
            // Reads the flags of the page being left, not the one being entered: Next uses its
            // EnabledBackgroundWorkerNext, Back its EnabledBackgroundWorkerBack.
            OxWizardPage page = pages[oldIndex];
            return newIndex > oldIndex ? page.EnabledBackgroundWorkerNext : page.EnabledBackgroundWorkerBack;
        }

        private void SwitchPages(int oldIndex, int newIndex)
        {
            // With no flag, Before and After both run here and no CompletedSwitchPages follows.
            // With BeforeSwitchPages set, Before runs on the worker and the rest continues in its
            // completion. DoSwitch handles the AfterSwitchPages flag.
            WizardPageBackgroundWorker mode = WorkerMode(oldIndex, newIndex);
            // Set before BeforeSwitchPages, so progress reported during it already carries the
            // target index.
            switchNewIndex = newIndex;
            BeforeSwitchPagesEventArgs before = new BeforeSwitchPagesEventArgs(oldIndex, newIndex);
            if ((mode & WizardPageBackgroundWorker.BeforeSwitchPages) != 0)
            {
                RunWorker(delegate { OnBeforeSwitchPages(before); }, delegate (bool cancelled)
                {
                    // The page switches only if no handler cancelled and Cancel was not clicked
                    // during the run. Otherwise CompletedSwitchPages still fires with the old page
                    // shown, so listeners always see the end of a background step.
                    if (!before.Cancel && !cancelled)
                        DoSwitch(before, mode);
                    else
                        OnCompletedSwitchPages(Completed(before));
                });
                // Returns at once; the switch finishes later on the UI thread when the worker
                // completes.
                return;
            }
            OnBeforeSwitchPages(before);
            // A synchronous cancel keeps the page and raises nothing further.
            if (!before.Cancel)
                DoSwitch(before, mode);
        }

        private void DoSwitch(BeforeSwitchPagesEventArgs before, WizardPageBackgroundWorker mode)
        {
            switchNewIndex = before.NewIndex;
            // The new page is shown before AfterSwitchPages, so its handlers already see it as
            // SelectedPage.
            ShowPage(pages[before.NewIndex]);
            AfterSwitchPagesEventArgs after = new AfterSwitchPagesEventArgs(before.OldIndex, before.NewIndex);
            // An Argument set by a BeforeSwitchPages handler travels on to AfterSwitchPages and
            // then to CompletedSwitchPages.
            after.Argument = before.Argument;
            if ((mode & WizardPageBackgroundWorker.AfterSwitchPages) != 0)
            {
                RunWorker(delegate { OnAfterSwitchPages(after); },
                    delegate (bool cancelled) { OnCompletedSwitchPages(Completed(after)); });
                return;
            }
            OnAfterSwitchPages(after);
            // When only BeforeSwitchPages ran on the worker, CompletedSwitchPages follows the
            // synchronous After, so every switch with a background step ends with it.
            if ((mode & WizardPageBackgroundWorker.BeforeSwitchPages) != 0)
                OnCompletedSwitchPages(Completed(after));
        }

        private static CompletedSwitchPagesEventArgs Completed(AfterSwitchPagesEventArgs e)
        {
            // Copies indexes and Argument into the completion args; it is called with the before
            // args too when a switch is cancelled.
            CompletedSwitchPagesEventArgs completed = new CompletedSwitchPagesEventArgs(e.OldIndex, e.NewIndex);
            completed.Argument = e.Argument;
            return completed;
        }

        private void ShowPage(OxWizardPage page)
        {
            // Set before the loop so UpdateButtons computes the new index. Only pages among the
            // wizard's Controls are touched.
            selectedPage = page;
            foreach (Control c in Controls)
            {
                OxWizardPage p = c as OxWizardPage;
                if (p == null) continue;
                if (p == page)
                {
                    p.Dock = DockStyle.Fill;
                    p.Visible = true;
                    // BringToFront puts the page first in the z-order, which WinForms docks last,
                    // so Fill takes only the space the bottom button panel leaves.
                    p.BringToFront();
                }
                else
                    p.Visible = false;
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            int index = selectedPage == null ? -1 : pages.IndexOf(selectedPage);
            // The worker lock only applies when EnabledManagerControlsBackgroundWorker is set.
            bool locked = IsBusy && EnabledManagerControlsBackgroundWorker;
            backButton.Enabled = backEnabled && index > 0 && !locked;
            // Next needs only a shown page because on the last page it acts as Finish; Back needs
            // a page before the current one.
            nextButton.Enabled = nextEnabled && index >= 0 && !locked;
            // With three pages, index 2 shows the Finish text and index 0 or 1 shows Next.
            nextButton.Text = (index >= 0 && index == pages.Count - 1) ? SR.Wizard_Finish : SR.Wizard_Next + " >";
        }

        private void LayoutButtons()
        {
            // Places buttons right to left from an 8-pixel margin, with a 12-pixel gap after
            // Cancel and 4 pixels between Next and Back. For a 500-pixel panel and 88-pixel
            // buttons, Cancel sits at 404, Next at 304 and Back at 212; y = 9 centres the 26-pixel
            // buttons in the 44-pixel panel.
            int x = buttonPanel.Width - 8;
            foreach (Button b in new Button[] { cancelButton, nextButton, backButton })
            {
                x -= b.Width;
                b.Location = new Point(x, 9);
                x -= (b == cancelButton) ? 12 : 4;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            // InsertItem adds a page to Controls before showing it, so even the first page is
            // hidden here and then made visible by ShowPage.
            base.OnControlAdded(e);
            // Pages placed in the wizard but not (yet) in Pages stay hidden.
            if (e.Control is OxWizardPage && e.Control != selectedPage)
                e.Control.Visible = false;
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs on a worker thread when the leaving page's flags say so; handlers must then leave
        /// controls alone and report through ReportProgress.
        /// </summary>
        protected virtual void OnBeforeSwitchPages(BeforeSwitchPagesEventArgs e)
        {
            if (BeforeSwitchPages != null)
                BeforeSwitchPages(this, e);
        }

        protected virtual void OnAfterSwitchPages(AfterSwitchPagesEventArgs e)
        {
            if (AfterSwitchPages != null)
                AfterSwitchPages(this, e);
        }

        protected virtual void OnCompletedSwitchPages(CompletedSwitchPagesEventArgs e)
        {
            if (CompletedSwitchPages != null)
                CompletedSwitchPages(this, e);
        }

        #endregion

        #region Background worker

        private void RunWorker(Action work, Action<bool> completed)
        {
            // Creates a fresh worker for each run. The completion handler, raised on the thread
            // that started it, clears worker and re-enables the buttons before calling completed
            // with whether Cancel was clicked.
            BackgroundWorker w = new BackgroundWorker();
            w.WorkerReportsProgress = true;
            w.WorkerSupportsCancellation = true;
            w.DoWork += delegate { work(); };
            w.ProgressChanged += delegate (object s, ProgressChangedEventArgs e)
            {
                // Converts the worker's report into the wizard's own args, stamped with the target
                // page index.
                if (ProgressChanged != null)
                    ProgressChanged(this, new ProgressChangedPagesEventArgs(e.ProgressPercentage, e.UserState, switchNewIndex));
            };
            w.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs e)
            {
                // Read before Dispose, while the worker still holds the cancel request.
                bool cancelled = w.CancellationPending;
                worker = null;
                w.Dispose();
                UpdateButtons();
                try
                {
                    // An exception from a switch handler is rethrown here, wrapped, and completed
                    // is skipped, so the switch neither finishes nor raises CompletedSwitchPages.
                    // The finally block still sets workerIdle, so Join returns.
                    if (e.Error != null)
                        throw new TargetInvocationException(e.Error);
                    completed(cancelled);
                }
                finally
                {
                    workerIdle.Set();
                }
            };
            // Sets worker and resets workerIdle before the run starts, so IsBusy, the button lock
            // and Join already see it running.
            worker = w;
            workerIdle.Reset();
            UpdateButtons();
            w.RunWorkerAsync();
        }

        public void ReportProgress(int percentProgress)
        {
            ReportProgress(percentProgress, null);
        }

        /// <summary>
        /// With a worker, the report goes through it and reaches ProgressChanged on the UI thread.
        /// Without one, as from a synchronous switch handler, ProgressChanged is raised at once on
        /// the calling thread.
        /// </summary>
        public void ReportProgress(int percentProgress, object userState)
        {
            // A local copy, since the completion handler may set worker to null between the test
            // and the call.
            BackgroundWorker w = worker;
            if (w != null)
                w.ReportProgress(percentProgress, userState);
            else if (ProgressChanged != null)
                ProgressChanged(this, new ProgressChangedPagesEventArgs(percentProgress, userState, switchNewIndex));
        }

        public bool Join(int millisecondsTimeOut)
        {
            // True if no run is active or one ends within the timeout. Calling it on the UI thread
            // during a run cannot succeed, because only the completion handler sets workerIdle and
            // it runs on that same thread.
            return workerIdle.WaitOne(millisecondsTimeOut);
        }

        public void Join()
        {
            workerIdle.WaitOne();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the wait handle; Join must not be called after disposal.
            if (disposing)
                workerIdle.Close();
            base.Dispose(disposing);
        }
    }
    #endregion
}
