/*
 * Wraps a schedule task in an identity object keyed by the task's name, so tasks can be compared
 * and matched case-insensitively by name. The constructor passes task.Name and a shared
 * case-insensitive comparer to the base class and keeps the wrapped task. The sealed Extend
 * overrides check other objects. Proxies are rejected with a security exception, only
 * IOxScheduleTask instances are accepted, and comparison and equality set this Id against the
 * other task's Name. Libelle and IsBusy are read from the wrapped task on each access, while Name
 * returns the base Id.
 */
namespace Ox.Sys.OxServices.Scheduling
{
    using System;
    using System.Security.Permissions;

    using IxdeNia.Sys;
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.ITCReflection;
    using IxdeNia.Sys.ITCRemoting;
    using Ox.Sys.ModelException;

    [Serializable]
    public abstract class AbstractIdentityScheduleTask : ITCIdentifInstanceComparer<string, IOxIdentityScheduleTask>, IOxIdentityScheduleTask
    {
        #region comparer

        /// <summary>
        /// One static comparer instance is shared by every identity: it is handed to the base
        /// constructor and reused by the Extend overrides.
        /// </summary>
        private static readonly IITCObjectComparer<string> comparer = new ITCInsensitiveStringComparer();

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected sealed override int ExtendCompareTo(object obj)
        {
            // The explicit cast throws InvalidCastException for any object that is not an
            // IOxScheduleTask; the comparison is this Id against the other task's Name, not
            // against its Id.
            IOxScheduleTask t = (IOxScheduleTask)obj;
            return comparer.Compare(this.Id, t.Name);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected sealed override bool ExtendEquals(object obj)
        {
            IOxScheduleTask t = (IOxScheduleTask)obj;
            // Equality uses the same case-insensitive comparer as ordering, so two identities that
            // compare as 0 are also equal.
            return comparer.Equals(this.Id, t.Name);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected sealed override bool ExtendSupportedType(object obj)
        {
            // Remoting proxies are rejected with OxSecurityException before the type test, so an
            // object from another domain never reaches the casts above.
            if (obj.IsProxy()) { throw new OxSecurityException("Cross Domain : " + obj.ToString()); }
            return (obj is IOxScheduleTask);

        }
        #endregion

		#region object
        /// <summary>
        /// The wrapped task, used only to forward Libelle and IsBusy.
        /// </summary>
        private IOxScheduleTask task;

        protected AbstractIdentityScheduleTask(IOxScheduleTask task)
            : base (task.Name, comparer, false)
        {
            this.task = task;
        }

        #endregion

        #region IOxIdentityScheduleTask membres

        public string Name
        {
			// Returns the base Id, which the constructor seeded from task.Name.
			get { return this.Id; }
		}

        public string Libelle
        { get { return task.Libelle; } }

        /// <summary>
        /// Forwarded on every read, so it reflects the wrapped task's current state rather than a
        /// snapshot.
        /// </summary>
        public bool IsBusy
        { get { return task.IsBusy; } }

        #endregion
	}

    /// <summary>
    /// Concrete identity with no behaviour of its own; its constructor is internal, so only code in
    /// this assembly can create it.
    /// </summary>
    [Serializable]
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    sealed class DefaultIdentityScheduleTask : AbstractIdentityScheduleTask
    {
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal DefaultIdentityScheduleTask(IOxScheduleTask task):
            base(task)
        { 
        }	  
    }
}
