/*
 * Keeps the runtime scheduler in step with the signed-in identity. On initialization it starts the
 * scheduler, passes the current identity to InnerServicesHelper and enables the scheduler only
 * when connector settings are defined and their ActiveScheduler flag is set. Before an identity
 * change it disables the scheduler. After the change it applies the new identity and works out the
 * same flag again. The asynchronous hook throws rather than doing any work.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using System.Security.Permissions;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Scheduling;
using Ox.SageMuranoConnector.Data.Interfaces;
using Ox.SageMuranoConnector.Helper;

namespace Ox.SageMuranoConnector.Handlers
{
    internal sealed class IdentityEventsHandler : AbstractIdentityEventsHandler
    {
        #region Constructeurs
        public IdentityEventsHandler()
        { }
        #endregion

        #region Properties
        protected override bool AsyncMode
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return false; }
        }
        #endregion

        #region Methods
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void OnInitialize(object sender)
        {
            // Start runs before the identity is applied; Enabled is set afterwards from the
            // settings that this identity gives.
            OxRuntimeScheduler.Start();
            InnerServicesHelper.SetIdentityChanged(InnerServicesHelper.Identity);
            // Without defined connector settings the scheduler is left disabled, whatever its
            // earlier state.
            OxRuntimeScheduler.Enabled = InnerServicesHelper.IsDefinedSettingConnector ? InnerServicesHelper.DataSageMuranoSettings.ActiveScheduler : false;
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void DoAsyncIdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            throw new OxNotImplementedException("DoAsyncIdentityChanged");
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void DoIdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            InnerServicesHelper.SetIdentityChanged(args.NewIdentity);
            OxRuntimeScheduler.Enabled = InnerServicesHelper.IsDefinedSettingConnector ? InnerServicesHelper.DataSageMuranoSettings.ActiveScheduler : false;
        }

        protected override void BeforeIdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            // Turns the scheduler off for the switch; DoIdentityChanged turns it back on only if
            // the new identity's settings ask for it.
            OxRuntimeScheduler.Enabled = false;
        }
        #endregion
    }
}
