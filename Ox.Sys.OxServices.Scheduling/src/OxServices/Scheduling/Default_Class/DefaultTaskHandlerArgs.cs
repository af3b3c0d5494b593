/*
 * Holds the arguments for a task handler call: a scheduled task's identity and a progress value,
 * both fixed by the internal constructor and only readable afterwards, plus an error message that
 * can be set at any time.
 */
using System;
using Ox.Sys.OxServices;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Permissions;
using IxdeNia.Sys;

namespace Ox.Sys.OxServices.Scheduling.Default_Class
{
    [Serializable]
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal sealed class DefaultTaskHandlerArgs : ITCMarshalByRefObject, IOxTaskHandlerArgs
    {
        private IOxIdentityScheduleTask identity = null;
        public IOxIdentityScheduleTask Identity
        {
            get { return identity; }
        }

        private int progressPercentage = 0;
        public int ProgressPercentage
        {
            get { return progressPercentage; }
        }

        public string ErrorMessage { get; set; }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal DefaultTaskHandlerArgs(IOxIdentityScheduleTask identity, int progressPercentage)
        {
            this.identity = identity;
            // No range check is made, so any int, including negatives or values above 100, is
            // stored as given.
            this.progressPercentage = progressPercentage;
        }
    }
}
