/*
 * Wraps a value sent between application domains together with the sender's identity, kept alive
 * without a remoting lease and disposed when its last cross-domain reference is released.
 * CreateObjRef hands out CrossAppDomainMessageRef, whose deserialization and finalization call
 * AppDomainConnect and AppDomainDisconnect. Disposal then either frees the value through the
 * remoting helper or just drops it, depending on releaseValue.
 */
using System.Runtime.Remoting;
using System.Threading;
using Ox.Sys.OxComponentModel;
using System;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.ITCRemoting;
namespace Ox.Sys.ApplicationDomain
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Id")]
    internal sealed class OxAppDomainMessage : ITCIdentifInstanceComparer<string,_IOxAppDomainMessage>, _IOxAppDomainMessage
    {
        /// <summary>
        /// Counts live cross-domain references; kept out of serialization so any copy starts at
        /// zero.
        /// </summary>
        [NonSerialized]
        private int refCount = 0;

        private IOxIdentityAppDomain identity;
        private object value;
        private bool releaseValue;
        private bool isOwner;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public sealed override ObjRef CreateObjRef(Type requestedType)
        {
            return new CrossAppDomainMessageRef(this, requestedType);
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.Infrastructure),
         System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public sealed override object InitializeLifetimeService()
        {
            // A null lease means remoting never expires the object; its lifetime follows the
            // reference count instead.
            return null;
        }

        internal void AppDomainConnect()
        {
            Interlocked.Increment(ref refCount);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        internal void AppDomainDisconnect()
        {
            // Example: two domains deserialize a reference, count 2; the first finalizer leaves 1,
            // the second reaches 0 and disposes. Interlocked keeps concurrent finalizer threads
            // from losing updates.
            if (Interlocked.Decrement(ref refCount) == 0)
            {
                base.Dispose();
            }
        }


        public IOxIdentityAppDomain Identity
        {
            get { return identity; }
        }


        protected override void ExpliciteDispose()
        {
            try
            {
                // The releaseValue flag chosen by the creator decides whether this message frees
                // the value or merely forgets it.
                if (releaseValue)
                {
                    ITCRemotingServicesHelper.FreeAndNull<object>(ref value);
                }
                else
                {
                    value = null;
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        #region IOxAppDomainMessage Members

        public object Message
        {
            get { return value; }
        }
        #endregion

        internal OxAppDomainMessage(IOxAppDomain currentAppDomain, IOxIdentityAppDomain identitySendTo, string id, object value, bool releaseValue)
            :base(id,OxIdentityAppDomain.StringComparer,false)
        {
            // Records the sending domain's identity, not the destination's.
            identity = currentAppDomain.Identity;
            this.value = value;
            this.releaseValue = releaseValue;
            // Fixed at construction: true when the destination is the sending domain's owner.
            this.isOwner = currentAppDomain.Identity.Owner == identitySendTo;
        }

        public bool ReleaseValue
        {
            get { return releaseValue; }
        }


        public bool IsOwner
        {
            get { return isOwner; }
        }

    }
}
