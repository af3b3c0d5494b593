/*
 * Binds a plug-in to its processor handler and forwards Processing calls to it. The constructor
 * subscribes to the handler's Disposed event. If the handler is disposed from outside, this object
 * unsubscribes, clears its reference and finalizes itself. Initialization calls BeginInit,
 * Initialization and EndInit on the handler, in that order. Finalization unsubscribes, calls the
 * handler's Finalization, disposes the handler if still alive and drops it.
 */
using System;
using Ox.Sys.ModelException;
using System.ComponentModel;
using System.Security.Permissions;
using Ox.Sys.OxComponentModel.OxPlugIn;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [Serializable]
    public sealed class OxPlugInProcessing : OxAbstractPlugInProcessing
    {
        /// <summary>
        /// Removal works with a fresh delegate because delegates compare equal by target and
        /// method.
        /// </summary>
        private void SetEvent(bool enable)
        {
            if (enable)
                this._ProcessorHandler.Disposed += new EventHandler(this.handler_Disposed);
            else
                this._ProcessorHandler.Disposed -= new EventHandler(this.handler_Disposed);

        }

        IOxPlugInProcessorHandler _ProcessorHandler;
        public sealed override IComponent Target
        {
            get { return _ProcessorHandler; }
        }
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public OxPlugInProcessing(IOxPlugIn uid,IOxPlugInProcessorHandler handler)
			: base(uid)
		{
			// A null handler is rejected at once, since every other member dereferences it.
			if (null == handler) throw new OxArgumentNullException("handler");
			_ProcessorHandler = handler;
			SetEvent(true);
		}
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		void handler_Disposed(object sender, EventArgs e)
        {
            // The event is detached before the field is cleared, because SetEvent reads
            // _ProcessorHandler.
            SetEvent(false);
            _ProcessorHandler = null;
            this.Finalization(this.IdentityContext);
        }

        public override Ox.Sys.OxServices.Contracts.IResult Processing(IOxPlugInActionInfo action)
        {
            return _ProcessorHandler.Processing(action);
        }

        public override bool IsSynchronized
        {
            get { return false; }
        }

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void DoFinalizationProcessing(Ox.Sys.OxComponentModel.IOxIdentityAppDomain identity)
        {
            // When handler_Disposed has already cleared the handler, there is nothing left to
            // finalize.
            if (null != _ProcessorHandler)
            {
                // Detaching first keeps the Dispose call below from raising Disposed back into
                // handler_Disposed and finalizing again.
                SetEvent(false);
                _ProcessorHandler.Finalization(this);
                if (!_ProcessorHandler.IsDisposed)
                    _ProcessorHandler.Dispose();
                _ProcessorHandler = null;
            }
        }

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void DoInitializationProcessing(Ox.Sys.OxComponentModel.IOxIdentityAppDomain identity)
		{
			_ProcessorHandler.BeginInit();
			_ProcessorHandler.Initialization(this);
			_ProcessorHandler.EndInit();
		}


    }
}
