/*
 * Coordinates stopping the plugin schedulers while the UI waits. Load checks the running task
 * count through PluginServicesHost and, when tasks are running, starts a background worker and
 * keeps showing a modal message box on a helper form until that worker finishes. The message box
 * answer is stored in a field that the worker's loop polls once a second. The worker records in
 * _stopScheduler whether the completion handler still has to force-stop the schedulers. The
 * completion handler then hides the caller's control through the visibility callback and closes
 * the helper form.
 */
namespace Ox.WinApplicationServices
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;
    using DordeVel.Helpers;
    using Ox.Sys.OxComponentModel;
    using Ox.Sys.OxComponentModel.OxPlugIn;
    using DordeVel.UI.CommonControls;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.WinApplicationServices.Resources;

    public class AllSchedulersDemoSync
    {
        /// <summary>
        /// Invoked with false once the scheduler stop has finished, from the completion handler or
        /// directly from Load.
        /// </summary>
        public delegate void ControlVisiblehandler(bool visible);
        public delegate void ShowMessageAsync(string title, string Message);

        /// <summary>
        /// Helper owner for the message boxes, recreated per prompt; closing it from the completion
        /// handler lets the message box loop end.
        /// </summary>
        private Form ownerMessageBox;
        /// <summary>
        /// parent form
        /// </summary>
        private Form owner;
        /// <summary>
        /// Sync Backgroundworker, to close application in background
        /// </summary>
        private OxBackgroundWorker syncTasksBackgroundWorker;
        /// <summary>
        /// form load intercept
        /// </summary>
        private bool formLoadBlock = true;
        /// <summary>
        /// messageBox result
        /// </summary>
        private DialogResult dialogResultMessageBox = DialogResult.Abort;
        /// <summary>
        /// control visible
        /// </summary>
        private ControlVisiblehandler _handler;
        /// <summary>
        /// active schdeduler control
        /// </summary>
        private ToggleButton _activeSchedulerControl;
        /// <summary>
        /// activer scheduler when forced close
        /// </summary>
        private bool _activeScheduler;
        /// <summary>
        /// Set by DoWork only when the task count reached zero without an OK stop, and read by the
        /// completion handler to decide whether it must still force-stop the schedulers.
        /// </summary>
        private bool _stopScheduler = false;
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="loadIntercept"></param>
        /// <param name="controlVisiblehandler"></param>
        public AllSchedulersDemoSync(Form parent, bool loadIntercept, ControlVisiblehandler controlVisiblehandler)
        {
            // Only a non-null parent sets up the owner, the Load hook and the worker, all of which
            // Load and BuildMessageForm use.
            if (parent != null)
            {
                formLoadBlock = loadIntercept;
                owner = parent;
                _handler = controlVisiblehandler;
                // When intercepting, the owner's Load event calls Load, and a Cancel answer in
                // DoWork later closes this owner.
                if (loadIntercept)
                    owner.Load += new EventHandler(Load);
                syncTasksBackgroundWorker = new OxBackgroundWorker();
                syncTasksBackgroundWorker.DoWork += new DoWorkEventHandler(SyncTasksBackgroundWorker_DoWork);
                syncTasksBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SyncTasksBackgroundWorker_RunWorkerCompleted);
            }
        }
        /// <summary>
        /// Runcompleted event for backgroundworker sync with schedulermanager
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SyncTasksBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The stop is done here only when DoWork saw the count reach zero on its own; it
                // then polls every second until no task remains.
                if (_stopScheduler)
                {
                    PluginServicesHost.Instance.ForceStopAllSchedulers(_activeScheduler, true);
                    while (PluginServicesHost.Instance.GetCoutAllTask() > 0)
                        Thread.Sleep(1000);
                }
            }
            finally
            {
                // The type test fails only when no callback was supplied.
                if (_handler is ControlVisiblehandler)
                    _handler(false);
                if (ownerMessageBox != null)
                    ownerMessageBox.Close();
            }
        }
        /// <summary>
        /// dowork event for backgroundworker sync with schedulermanager
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SyncTasksBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Load passes true for the Close or force-stop senders and false otherwise; with false
            // an OK answer is ignored and the loop only waits for tasks to end.
            bool outerStatus = (bool)e.Argument;
            bool innerStatus = false;
            // Example: started with true and three tasks running, an OK answer force-stops and
            // waits here, leaving _stopScheduler false; started with false, the loop waits until
            // the count is zero, sets _stopScheduler true, and the completion handler does the
            // stop.
            while (true)
            {
                // dialogResultMessageBox is written by BuildMessageForm and starts as Abort, so
                // before any answer only the task-count check can end the loop.
                if (dialogResultMessageBox == DialogResult.Cancel)
                {
                    // Invoke runs the close on the owner form's own thread rather than the
                    // worker's.
                    if (formLoadBlock)
                        owner.Invoke(new MethodInvoker(owner.Close));
                    this._stopScheduler = false;
                    return;
                }
                if ((dialogResultMessageBox == DialogResult.OK && outerStatus) && !innerStatus)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    PluginServicesHost.Instance.ForceStopAllSchedulers(_activeScheduler, true);
                    while (PluginServicesHost.Instance.GetCoutAllTask() > 0)
                        Thread.Sleep(1000);
                    _stopScheduler = false;
                    innerStatus = true;
                    Cursor.Current = Cursors.Default;
                    return;
                }

                if (PluginServicesHost.Instance.GetCoutAllTask() == 0)
                {
                    _stopScheduler = true;
                    return;
                }
                Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// To Set HandlerToLoad
        /// </summary>
        /// <param name="evhLinker"></param>
        public void SetHandler(EventHandlerDemoLinker evhLinker, Control control)
        {
            // The linker receives Load both as a plain EventHandler and as a ToggleButton
            // state-change handler, so Load's signature has to fit both.
            evhLinker.Invoke(new EventHandler(Load), new ToggleButton.ToggleButtonStateChanged(Load));
            // Only a ToggleButton replaces the recorded control; any other control leaves the
            // previous one in place.
            if (control is ToggleButton)
                _activeSchedulerControl = (ToggleButton)control;
        }
        /// <summary>
        /// Load event for demo schedulermanger
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Load(object sender, EventArgs e)
        {
            // True only for a ToggleButton sender whose state is now Active.
            bool outerStatus = ((sender is ToggleButton) && ((ToggleButton)sender).ToggleState == ToggleButton.ToggleButtonState.Active);
            // Passed later to ForceStopAllSchedulers: true when the recorded toggle is Inactive,
            // false when none was recorded.
            _activeScheduler = (_activeSchedulerControl is ToggleButton) ? _activeSchedulerControl.ToggleState == ToggleButton.ToggleButtonState.Inactive : false;

            // Compares exact types, so a non-ToggleButton sender such as a form proceeds, a
            // ToggleButton proceeds only when Active, and a type derived from ToggleButton passes
            // whatever its state.
            if ((outerStatus || sender.GetType() != typeof(global::DordeVel.UI.CommonControls.ToggleButton)))
            {
                if (PluginServicesHost.Instance.GetCoutAllTask() > 0)
                {
                    // The sender's Tag text selects the mode: Close and force-stop tags start the
                    // worker with true so an OK answer stops at once; any other sender starts it
                    // with false.
                    if ((sender is Control) && (((Control)sender).Tag is object && ((Control)sender).Tag.ToString() == SR.Close))
                    {
                        syncTasksBackgroundWorker.RunWorkerAsync(true);
                        BuildMessageForm(SR.TaskInProgress, SR.DemoTaskWorkingExit);
                    }
                    else if ((sender is Control) && (((Control)sender).Tag is object && ((Control)sender).Tag.ToString() == SR.DemoForceStopScheduler))
                    {
                        syncTasksBackgroundWorker.RunWorkerAsync(true);
                        BuildMessageForm(SR.TaskInProgress, SR.DemoTaskWorkingInProgress);
                    }
                    else
                    {
                        syncTasksBackgroundWorker.RunWorkerAsync(false);
                        BuildMessageForm(SR.TaskInProgress, SR.DemoTaskStopScheduler);
                    }

                }
                else
                {
                    // With no tasks running the stop happens synchronously on this thread, polling
                    // once a second, before the control is hidden.
                    PluginServicesHost.Instance.ForceStopAllSchedulers(_activeScheduler, true);
                    while (PluginServicesHost.Instance.GetCoutAllTask() > 0)
                        Thread.Sleep(1000);
                    if (_handler is ControlVisiblehandler)
                        _handler(false);
                }
            }
        }

        private void BuildMessageForm(string title, string Message)
        {
            ownerMessageBox = WFMessageBoxUtils.NewForm(owner, MessageBoxStyle.Modal);
            // Each answer is published to the worker's loop through dialogResultMessageBox, and
            // the box is shown again for as long as the worker is busy.
            while (syncTasksBackgroundWorker.IsBusy)
                dialogResultMessageBox = MessageBox.Show(ownerMessageBox, Message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
