/*
 * Supplies the messaging-server settings for one application domain: a server identity built from
 * the domain's Id and wrapped for the domain, with waiting clients added manually, no owner and no
 * reuse.
 */
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys.OxComponentModel;
using Ox.Sys.MessagingSystems;
using Ox.Sys.MessagingSystems.Utils;

namespace Ox.Sys.ApplicationDomain
{
    sealed class _SettingServer : AbstractSettingServer
    {
        /// <summary>
        /// Raw server identity created here and wrapped by SetId; this class frees it on dispose.
        /// </summary>
        IOxIdentityMessaging _RealIdentity;

        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeAndNull(ref _RealIdentity);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        internal _SettingServer(_IOxIdentityAppDomain identity)
        {
            _RealIdentity = IdentityMessagingHelper.NewServerIdentity(this, identity.Id);
            SetId(new _OxIdentityAppDomainServerMessage(this, _RealIdentity));
        }

        /// <summary>
        /// Manual mode fits OxAppDomain, which adds and cancels waiting clients itself around each
        /// child it creates.
        /// </summary>
        public override OxAddWaitingClient Mode
        {
            get { return OxAddWaitingClient.Manual; }
        }


        public override object Owner
        {
            get { return null; }
        }


        public override ReferenceInstanceClassType ReferenceType
        {
            get { return ReferenceInstanceClassType.None; }
        }


        public override bool IsReusable
        {
            get { return false; }
        }
    }
}
