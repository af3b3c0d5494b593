/*
 * Async operation manager bound to a new WindowsFormsSynchronizationContext, so posted async work
 * goes through the Windows Forms message loop.
 */
using System.Windows.Forms;
using Ox.Sys.OxComponentModel;
using System.Security.Permissions;

namespace DordeVel
{
    /// <summary>
    /// Description résumée de WindowsFormsAsyncOperationManager.
    /// </summary>
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal sealed class DordeVelAsyncOperationManager : OxAsyncOperationManager
    {
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public DordeVelAsyncOperationManager()
            : base(new WindowsFormsSynchronizationContext())
        {
            // Turns on the base AutoInstall option as soon as the manager is built.
            AutoInstall = true;
        }
        /// <summary>
        /// Always true, so this type never refuses installation.
        /// </summary>
        protected override bool AllowInstallation
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get
            {
                return true;
            }
        }
    }
}
