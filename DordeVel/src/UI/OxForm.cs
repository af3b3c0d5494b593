/*
 * Provides a base WinForms form, built on the DevExpress XtraForm, that adds disposal tracking,
 * cascading initialization of child controls and handling for owned forms that are remoting
 * proxies. Dispose records whether destruction was explicit, runs the ExpliciteDipose hook and
 * raises ExpliciteDisposed before the base disposal. Ending initialization walks the control tree
 * and runs BeginInit, then EndInit, on each IITCSupportInitialize descendant. On certain window
 * messages, owned proxy forms are detached and remembered, and OnFormClosing gives them back to
 * this form if closing is cancelled.
 */
namespace DordeVel.UI
{
    using IxdeNia.Sys;
    using IxdeNia.Sys.ITCRemoting;
    using IxdeNia.Sys.Module;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices.Scheduling;
    using DordeVel.UI.UIInterfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Security.Permissions;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    public class OxForm : DevExpress.XtraEditors.XtraForm, IOxForm, IITCSupportInitialize, ISupportInitialize
    {
        [NonSerialized]
        private bool _ITCDisposing;
        [NonSerialized]
        private ITCDestroyType _DestroyType;
        /// <summary>
        /// Owned forms that are remoting proxies, detached in WndProc; OnFormClosing makes this
        /// form their owner again and empties the list when closing is cancelled.
        /// </summary>
        private List<Form> proxyForms;
        /// <summary>
        /// Built once from the entry assembly or, if reading it throws, from this class's assembly;
        /// TitleApplication reads its Title.
        /// </summary>
        private static ITCInfosAssembly _InfosAssembly = Init();

        public event EventHandler ExpliciteDisposed;
        /// <summary>
        /// Raised from OnFormClosing after the base FormClosing handling, and only while e.Cancel
        /// is still false; a handler may still set e.Cancel.
        /// </summary>
        [Category("Ox.Events")]
        public event FormExitingEventHandler FormExiting;

        public OxForm()
        {
            this.proxyForms = new List<Form>();
            this.InitializeComponent();
        }

        private void CtrlInitialize_BeginInit(List<IITCSupportInitialize> ctrls)
        {
            if (ctrls != null)
            {
                foreach (IITCSupportInitialize initialize in ctrls)
                {
                    initialize.BeginInit();
                }
            }
        }

        private void CtrlInitialize_EndInit(List<IITCSupportInitialize> ctrls)
        {
            if (ctrls != null)
            {
                foreach (IITCSupportInitialize initialize in ctrls)
                {
                    initialize.EndInit();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                this._ITCDisposing = true;
                // A Dispose() call (disposing true) is recorded as ExpliciteDestroy and a
                // finalizer call as Any.
                this._DestroyType = disposing ? ITCDestroyType.ExpliciteDestroy : ITCDestroyType.Any;
                if (disposing && !this.DesignMode)
                {
                    // The hook runs before ExpliciteDisposed, so subscribers see the subclass
                    // cleanup already done; neither runs from the finalizer or in design mode.
                    this.ExpliciteDipose();
                    if (this.ExpliciteDisposed != null)
                    {
                        this.ExpliciteDisposed(this, EventArgs.Empty);
                    }
                }
            }
            finally
            {
                // In finally, so the base form is disposed even if the hook or a subscriber
                // throws.
                base.Dispose(disposing);
            }
        }

        protected virtual void ExpliciteDipose()
        {
        }

        /// <summary>
        /// Depth-first walk that adds each matching control before recursing into its children, so
        /// a panel P holding grid G yields [P, G]; the starting control itself is never added.
        /// </summary>
        private static void Get_CtrlInitialize(Control in_This, List<IITCSupportInitialize> out_Ctrls)
        {
            if (in_This != null)
            {
                foreach (Control control in in_This.Controls)
                {
                    if (control is IITCSupportInitialize)
                    {
                        out_Ctrls.Add(control as IITCSupportInitialize);
                    }
                    Get_CtrlInitialize(control, out_Ctrls);
                }
            }
        }

        /// <summary>
        /// User and owner closing both become UserHalt, and any reason not listed, such as None or
        /// MdiFormClosing, falls back to Application.
        /// </summary>
        public static HaltTaskReason GetHaltTaskReason(CloseReason reason)
        {
            switch (reason)
            {
                case CloseReason.UserClosing:
                    return HaltTaskReason.UserHalt;

                case CloseReason.TaskManagerClosing:
                    return HaltTaskReason.TaskManagerClosing;

                case CloseReason.FormOwnerClosing:
                    return HaltTaskReason.UserHalt;

                case CloseReason.WindowsShutDown:
                    return HaltTaskReason.WindowsShutDown;

                case CloseReason.ApplicationExitCall:
                    return HaltTaskReason.ApplicationExitCall;
            }
            return HaltTaskReason.Application;
        }

        private static ITCInfosAssembly Init()
        {
            try
            {
                return new ITCInfosAssembly(AssemblyUtils.GetEntryAssembly());
            }
            catch
            {
                return new ITCInfosAssembly(typeof(OxForm).Assembly);
            }
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x11a, 0xff);
            base.Name = "OxForm";
            this.Text = "OxForm";
            base.ResumeLayout(false);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A form whose caption is exactly "$STOP$" sets the application-wide exit flag before
            // the closing logic runs, even if closing is later cancelled.
            if (base.Text.Equals("$STOP$"))
            {
                OxApplication.ExitApp = true;
            }
            base.OnFormClosing(e);
            if ((!e.Cancel && (this.FormExiting != null)) && !e.Cancel)
            {
                this.FormExiting(this, e);
            }
            // Closing was cancelled, so the proxy forms detached in WndProc are owned by this form
            // again, and the list is emptied for the next message.
            if (e.Cancel && CollectionUtils.IsElementListe<Form>(this.proxyForms))
            {
                foreach (Form form in this.proxyForms)
                {
                    form.Owner = this;
                }
                this.proxyForms.Clear();
            }
        }

        [SecurityPermission(SecurityAction.Demand, Flags=SecurityPermissionFlag.Infrastructure), EditorBrowsable(EditorBrowsableState.Never)]
        public sealed override object InitializeLifetimeService()
        {
            return null;
        }

        void IITCSupportInitialize.BeginInit()
        {
            ((ISupportInitialize) this).BeginInit();
        }

        void IITCSupportInitialize.EndInit()
        {
            ((ISupportInitialize) this).EndInit();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected bool DesignMode
        {
            get
            {
                // True when either WinForms or ComponentUtils reports design mode; Dispose and
                // EndInit skip their runtime work then.
                return (base.DesignMode || ComponentUtils.IsDesignMode(this));
            }
        }

        [Browsable(false)]
        public ITCDestroyType DestroyType
        {
            get
            {
                return this._DestroyType;
            }
        }

        [Browsable(false)]
        public bool ITCDisposing
        {
            get
            {
                return this._ITCDisposing;
            }
        }

        public static string TitleApplication
        {
            get
            {
                return _InfosAssembly.Title;
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            if (!this.DesignMode)
            {
                List<IITCSupportInitialize> ctrls = new List<IITCSupportInitialize>(100);
                ctrls = new List<IITCSupportInitialize>(100);
                Get_CtrlInitialize(this, ctrls);
                // Every BeginInit finishes before any EndInit, so with [P, G] the order is
                // P.BeginInit, G.BeginInit, P.EndInit, G.EndInit.
                this.CtrlInitialize_BeginInit(ctrls);
                this.CtrlInitialize_EndInit(ctrls);
                ctrls = null;
            }
        }

        protected override void WndProc(ref Message msg)
        {
            switch (msg.Msg)
            {
                // On any of these three messages, owned forms that are remoting proxies are
                // detached before the base window procedure handles the message.
                case 0x10:
                case 0x11:
                case 0x16:
                    foreach (Form form in base.OwnedForms)
                    {
                        if (ITCRemotingServicesHelper.IsProxy(form))
                        {
                            form.Owner = null;
                            this.proxyForms.Add(form);
                        }
                    }
                    break;
            }
            base.WndProc(ref msg);
        }
    }
}
