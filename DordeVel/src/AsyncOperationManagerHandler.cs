/*
 * Installs a Windows Forms async operation manager when the handler initializes and uninstalls the
 * current manager when it finalizes, so DoInitialize must run before DoFinalize.
 */
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Interfaces;
using System.Windows.Forms;
using System.Security.Permissions;

namespace DordeVel
{
    /// <summary>
    /// Description résumée de AsyncOperationManagerHandler.
    /// </summary>
    internal sealed class AsyncOperationManagerHandler : AbstractAppDomainHandler
    {
        /// <summary>
        /// Asserts reflection member-access permission for the duration of this method under code
        /// access security.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void DoInitialize(object sender)
        {
            // install async operation manager dedicated to windows forms
            OxAppDomainManager.OxAsyncOperationManager = new DordeVelAsyncOperationManager();
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void DoFinalize(object sender)
        {
            OxAppDomainManager.OxAsyncOperationManager.Uninstall();
        }
    }
}
