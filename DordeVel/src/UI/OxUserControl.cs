/*
 * Marks the control as disposing and records whether the call was explicit (disposing true,
 * Exteranl) or not (Internal). Only on an explicit dispose outside the designer does it run the
 * ExpliciteDipose hook and raise ExpliciteDisposed; the base disposal always follows.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using IxdeNia.Sys;
using DordeVel.UI.UIInterfaces;

namespace DordeVel.UI
{
    /// <summary>
    /// Base user control of the application: as OxCustomControl, records when and how it is being
    /// disposed and lets subclasses free their resources in ExpliciteDipose.
    /// </summary>
    [ToolboxItem(false)]
    public class OxUserControl : DevExpress.XtraEditors.XtraUserControl, IOxUserControl, IOxControl
    {
        /// <summary>
        /// Set once Dispose starts and never cleared.
        /// </summary>
        [NonSerialized]
        private bool _ITCDisposing = false;
        [NonSerialized]
        private ITCDestroyType _DestroyType;

        [Browsable(false)]
        public bool ITCDisposing { get { return _ITCDisposing; } }
        [Browsable(false)]
        public ITCDestroyType DestroyType { get { return _DestroyType; } }

        public event EventHandler ExpliciteDisposed;

        /// <summary>
        /// A null lease keeps a remoting proxy to the control from expiring.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public sealed override Object InitializeLifetimeService()
        { return null; }

        protected override void Dispose(bool disposing)
        {
            try
            {
                _ITCDisposing = true;
                _DestroyType = ((disposing) ? ITCDestroyType.Exteranl : ITCDestroyType.Internal);
                if (disposing && !this.DesignMode)
                {
                    // Subclass cleanup runs before ExpliciteDisposed handlers and before the base
                    // disposes child controls.
                    ExpliciteDipose();
                    if (ExpliciteDisposed != null)
                        ExpliciteDisposed(this, EventArgs.Empty);
                }
            }
            finally
            {
                // In finally, so base disposal still runs if the hook or a handler throws.
                base.Dispose(disposing);
            }
        }

        protected virtual void ExpliciteDipose()
        { }
    }
}
