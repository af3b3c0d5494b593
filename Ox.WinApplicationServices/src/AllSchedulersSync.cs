/*
 * Holds a form while scheduler tasks finish. Load disables inactive schedulers and, if tasks are
 * still running, starts an asynchronous wait-and-stop through PluginServicesHost while repeatedly
 * asking an OK/Cancel question on a modal helper form. When the wait ends, its callback posts
 * CloseWindowForm to the owner's thread, which closes the helper form and sets closeRequest so the
 * question loop stops. Cancel instead closes the owner when loading is intercepted and sets
 * StopContinuation. ownerLock and ownerDisposed keep the callback from posting to an owner that is
 * being closed.
 */
namespace Ox.WinApplicationServices
{
    using System;
    using System.Windows.Forms;
    using DordeVel.Helpers;
    using Ox.Sys.OxComponentModel;
    using Ox.Sys.OxComponentModel.OxPlugIn;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.WinApplicationServices.Resources;

    public class AllSchedulersSync
    {
        private Form ownerMessageBox;
        private AsyncProcCaller schedulerCaller;
        private AsyncProcCaller closeCaller;
        private Form owner;
        private bool closeRequest = false;
        /// <summary>
        /// Becomes true when the user cancels the wait; Load and CloseWindowForm reset it to false.
        /// </summary>
        public bool StopContinuation { get; set; }
        private bool formLoadBlock = true;
        private bool ownerDisposed = false;
        private readonly object ownerLock = new object();


        public AllSchedulersSync(Form parent) : this(parent, true)
        {
        }

        public AllSchedulersSync(Form parent, bool loadIntercept)
        {
            if (parent != null)
            {
                owner = parent;
                formLoadBlock = loadIntercept;
                if (loadIntercept)
                    owner.Load += new EventHandler(Load);
                closeCaller = new AsyncProcCaller(CloseWindowForm);
            }
            else
            {
                // A parent is required because Load, the Cancel path and the callback all use
                // owner.
                throw new Exception("AllSchedulersSync: Parent can't be null");
            }
        }

        /// <summary>
        /// To Set HandlerToLoad
        /// </summary>
        /// <param name="evhLinker"></param>
        public void SetHandler(EventHandlerLinker evhLinker)
        {
            evhLinker.Invoke(new EventHandler(Load));
        }

        public void Load(object sender, EventArgs e)
        {
            closeRequest = false;
            StopContinuation = false;
            PluginServicesHost.Instance.DisableAllInactiveSchedulers();
            if (PluginServicesHost.Instance.GetCoutAllTask() > 0)
            {
                ownerDisposed = false;

                // The wait runs through the delegate's BeginInvoke, off the UI thread, so the
                // question loop below can run meanwhile; the returned handle is not used.
                schedulerCaller = new AsyncProcCaller(LocalWaitAndStopAllScheduler);
                IAsyncResult result = schedulerCaller.BeginInvoke(CallbackCloseRequest, null);

                BuildMessageForm(SR.TaskInProgress, SR.TaskInProgressQuestion);

            }

        }

        private void BuildMessageForm(string title, string Message)
        {
            ownerMessageBox = WFMessageBoxUtils.NewForm(owner, MessageBoxStyle.Modal);
            DialogResult result = DialogResult.OK;
            // Ends on Cancel, when no task remains, or once CloseWindowForm has set closeRequest.
            while (result == DialogResult.OK && PluginServicesHost.Instance.GetCoutAllTask() > 0 && !closeRequest)
                result = MessageBox.Show(ownerMessageBox, Message, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (result == DialogResult.Cancel)
            {
                if (formLoadBlock)
                {
                    // Setting ownerDisposed under the lock before Close means a later callback
                    // sees it and does not post to the closing form.
                    lock (ownerLock)
                    {
                        ownerDisposed = true;
                    }
                    owner.Close();
                }
                StopContinuation = true;
            }
        }

        public void Close(object sender, EventArgs e)
        {
            // Schedulers are re-enabled only when the application context's StartScheduler flag is
            // set.
            if (OxAppDomainManager.CurrentAppDomainContext.StartScheduler)
                PluginServicesHost.Instance.EnableSchedulers();
        }

        private void CloseWindowForm()
        {
            ownerMessageBox.Close();
            closeRequest = true;
            StopContinuation = false;
        }

        private void CallbackCloseRequest(IAsyncResult result)
        {
            lock (ownerLock)
            {
                if (!ownerDisposed)
                {
                    // BeginInvoke runs CloseWindowForm on the owner's thread, where the helper
                    // form was created.
                    owner.BeginInvoke(closeCaller);
                }
            }
        }

        private void LocalWaitAndStopAllScheduler()
        {
            PluginServicesHost.Instance.WaitAndStopAllSchedulers();
        }

        private void LocalStopAllScheduler()
        {
            PluginServicesHost.Instance.ForceStopAllSchedulers(false, false);
        }
    }
}
