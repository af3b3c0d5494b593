/*
 * A Control base that records how it is being disposed and, on explicit disposal outside the
 * designer, runs an overridable cleanup hook and then raises ExpliciteDisposed. It also returns a
 * null remoting lifetime lease, which keeps a remoted instance alive indefinitely.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using IxdeNia.Sys;

namespace DordeVel.UI
{
    [ToolboxItem(true)]
    public class OxCustomControl : Control
    {
        [NonSerialized]
        private bool _ITCDisposing = false;
        [NonSerialized]
        private ITCDestroyType _DestroyType;

        [Browsable(false)]
        public bool ITCDisposing { get { return _ITCDisposing; } }
        [Browsable(false)]
        public ITCDestroyType DestroyType { get { return _DestroyType; } }

        public event EventHandler ExpliciteDisposed;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public sealed override Object InitializeLifetimeService()
        { return null; }

        protected override void Dispose(bool disposing)
        {
            try
            {
                _ITCDisposing = true;
                // disposing true marks an explicit Dispose call (Exteranl); false marks
                // finalizer-driven cleanup (Internal).
                _DestroyType = ((disposing) ? ITCDestroyType.Exteranl : ITCDestroyType.Internal);
                // The hook and the event run only for explicit disposal, because finalizer cleanup
                // must not touch other managed objects.
                if (disposing && !this.DesignMode)
                {
                    ExpliciteDipose();
                    if (ExpliciteDisposed != null)
                        ExpliciteDisposed(this, EventArgs.Empty);
                }
            }
            finally
            {
                // Placed in finally so the base still releases the handle even when the hook or a
                // handler throws.
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {

        }

        protected virtual void ExpliciteDipose()
        { }

        public OxCustomControl()
		{
            InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}
	}
}
