/*
 * A background worker that also acts as a designer extender, giving each non-Form control
 * "Register" and "InversState" properties. Registered controls are kept in a synchronized
 * Hashtable keyed by control. When RunWorkerAsync starts, each control's Enabled value is saved
 * and then cleared or inverted. On completion the saved value is restored, so a control's state
 * during the run never outlives the run.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys;
using System.Collections;
using Ox.Sys.OxComponentModel;

namespace DordeVel.UI
{
    [ProvideProperty("Register", typeof(Control)),
    DefaultEvent("DoWork")]
    [ProvideProperty("InversState", typeof(Control))]
    [ToolboxItem(true)]
    public class OxBackgroundWorkerControls : OxBackgroundWorker, IExtenderProvider
    {
        /// <summary>
        /// Per-control record holding the extender settings and the Enabled value saved when work
        /// starts.
        /// </summary>
        private sealed class RegisterControl
        {
            private Control ctrl;
            private bool inversState;
            private bool savStateEnabled;

            public bool SavStateEnabled
            {
                get { return this.savStateEnabled; }
            }

            /// <summary>
            /// Disabling saves the current Enabled value, then forces false or flips it; enabling
            /// restores the saved value. For example, with inversion on, an enabled control becomes
            /// disabled and a disabled one becomes enabled, and both return to their own state on
            /// completion.
            /// </summary>
            public void SetEnabled(bool enabled)
            {
                if (enabled)
                    this.ctrl.Enabled = this.savStateEnabled;
                else
                {
                    this.savStateEnabled = this.ctrl.Enabled;
                    if (this.inversState)
                        this.ctrl.Enabled = !this.ctrl.Enabled;
                    else
                        this.ctrl.Enabled = false;
                }
            }

            public bool InversState

            {
                get { return this.inversState; }
                set { this.inversState = value; }
            }

            public Control Ctrl
            {
                get { return this.ctrl; }
            }

            public RegisterControl(Control ctrl, bool inversState)
            {
                this.ctrl = ctrl;
                this.inversState = inversState;
                // Seeding from the current state means a restore before any disable puts back the
                // state at registration.
                this.savStateEnabled = ctrl.Enabled;
            }

            public override int GetHashCode()
            {
                return this.ctrl.GetHashCode();
            }
            public override bool Equals(object obj)
            {
                return obj == this;
            }
            public override string ToString()
            {
                return this.ctrl.ToString();
            }
        }

        /// <summary>
        /// Synchronized wrapper for single calls; enumeration still needs the explicit lock on
        /// SyncRoot below.
        /// </summary>
        private Hashtable _RegisterControls = Hashtable.Synchronized(new Hashtable());

        public OxBackgroundWorkerControls()
        { }

        /// <summary>
        /// Only two cases change anything: false removes a present entry and true adds a missing
        /// one. Registering an already registered control keeps its existing record and its
        /// InversState.
        /// </summary>
        private void SetRegisterControl(Control in_Control, bool Enable)
        {
            if (in_Control == null)
                throw new ITCArgNullException("in_Control");
            bool invEnable = !Enable;
            bool contains = _RegisterControls.ContainsKey(in_Control);

            if (invEnable && contains)
                _RegisterControls.Remove(in_Control);
            if (!contains && !invEnable)
            {
                // New registrations start with inversion on, so until SetInversState(false) the
                // control is toggled rather than forced off.
                RegisterControl registerControl = new RegisterControl(in_Control, true);
                _RegisterControls.Add(in_Control, registerControl);
            }
        }

        private void SetEnableRegisterControls(bool in_Enable)
        {
            object lockObj = this._RegisterControls.SyncRoot;
            Monitor.Enter(lockObj);
            try
            {
                // When the worker's Enabled is false, controls are left as they are, for both the
                // disable and the restore step.
                if (!this.Enabled)
                    return;
                foreach (DictionaryEntry kvPair in this._RegisterControls)
                {
                    RegisterControl register = (RegisterControl)kvPair.Value;
                    register.SetEnabled(in_Enable);
                }
            }
            finally
            {
                Monitor.Exit(lockObj);
            }
        }

        #region Override
        public override void RunWorkerAsync(Object argument)
        {
            // Controls are disabled before the base starts the work, so they cannot be used while
            // it runs.
            SetEnableRegisterControls(false);
            base.RunWorkerAsync(argument);
        }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // Restoring before the base completion handling lets completion code see the controls
            // already re-enabled.
            SetEnableRegisterControls(true);
            base.OnRunWorkerCompleted(e);
        }
        #endregion

        #region Register Control
        [Category("Ox.UISetting"),
        Description("Invalide le control pendant l'exécution du process")]
        public bool GetRegister(Control control)
        {
            return _RegisterControls.ContainsKey(control);
        }

        [Category("Ox.UISetting"),
        Description("Invalide le control pendant l'exécution du process")]
        public void SetRegister(Control control, bool Enable)
        {
            SetRegisterControl(control, Enable);
        }
        #endregion

        public bool CanExtend(Object extendee)
        {
            // Any control qualifies except a Form.
            return !(extendee is Form) && (extendee is Control);
        }

        #region Invers State
        [Category("Ox.UISetting"),
        Description("Invers l'état du control pendant l'exécution du process asynchrone")]
        public void SetInversState(Control control, bool inversState)
        {
            // Setting inversion on an unregistered control registers it first, so the lookup below
            // always finds a record.
            if (!GetRegister(control))
                this.SetRegister(control, true);

            RegisterControl registerControl = (RegisterControl)_RegisterControls[control];
            registerControl.InversState = inversState;
        }

        [Category("Ox.UISetting"),
        Description("Invers l'état du control pendant l'exécution du process asynchrone")]
        public bool GetInversState(Control control)
        {
            // The Hashtable indexer yields null for a missing key; the GetRegister check
            // short-circuits before that null is used.
            RegisterControl registerControl = (RegisterControl)_RegisterControls[control];
            return this.GetRegister(control) && registerControl.InversState;
        }
        #endregion
    }
}
