/*
 * Keeps one static database lock object, created on demand and guarded by a Monitor on
 * typeof(SyncDataHelper). DBLock creates the lock if needed, locks it if it is not already held,
 * and returns it. DBUnlock releases the lock, detaches the dispose handler and clears the field,
 * so the next DBLock builds a new one. IsLock reports whether a lock is stored and held.
 */
using System;
using System.Threading;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCSecurity;
using IxdeNia.Sys.Interfaces;
using System.Security.Permissions;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Class SyncDataHelper. Inherits from the <see href="https://msdn.microsoft.com/query/dev14.query?appId=Dev14IDEF1&amp;l=FR-FR&amp;k=k(System.Object);k(TargetFrameworkMoniker-.NETFramework,Version%3Dv4.5)&amp;rd=true">Object</see>
    /// </summary>
    public static class SyncDataHelper
    {
        /// <summary>
        /// The lock identifier
        /// </summary>
        private const string LockId = "OXDTP21860A9BOX";

        /// <summary>
        /// Null before the first DBLock and after each DBUnlock. DBLock and DBUnlock read and write
        /// it only while holding the type's Monitor.
        /// </summary>
        private static IITCLockAppDomain _CurrenteLockDB;

        /// <summary>
        /// Attached to every lock created here, so an ExpliciteDisposed event from the stored lock
        /// throws OxTechnicalException.
        /// </summary>
        private static void _CurrenteLockDB_ExpliciteDisposed(object sender, EventArgs e)
        {
            throw new OxTechnicalException("Unhautorized dispose");
        }

        /// <summary>
        /// Gets a value indicating whether this instance is lock.
        /// </summary>
        /// <value><c>true</c> if this instance is lock; otherwise, <c>false</c>.</value>
        public static bool IsLock
        {
            get { return _CurrenteLockDB != null && _CurrenteLockDB.IsLock; }
        }

        /// <summary>
        /// DBs the lock.
        /// </summary>
        /// <returns>IITCLockAppDomain.</returns>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static IITCLockAppDomain DBLock()
        {
            var tLock = typeof(SyncDataHelper);
            Monitor.Enter(tLock);
            try
            {
                // Repeated DBLock calls reuse the same instance and skip Lock when it is already
                // held, so two calls return one lock, locked once.
                if (_CurrenteLockDB == null)
                {
                    _CurrenteLockDB = GetLockSynchronizeDB();
                }
                if (!_CurrenteLockDB.IsLock)
                {
                    _CurrenteLockDB.Lock();
                }
                return _CurrenteLockDB;
            }
            finally
            {
                Monitor.Exit(tLock);
            }
        }

        /// <summary>
        /// DBs the unlock.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static void DBUnlock()
        {
            var tLock = typeof (SyncDataHelper);
            Monitor.Enter(tLock);
            try
            {
                // Unlocking when no lock is stored does nothing.
                if (_CurrenteLockDB == null)
                    return;
                if (_CurrenteLockDB.IsLock)
                {
                    _CurrenteLockDB.UnLock();
                }
                // Detached before the field is cleared, so the released lock object no longer
                // reaches the throwing handler.
                _CurrenteLockDB.ExpliciteDisposed -= _CurrenteLockDB_ExpliciteDisposed;
                _CurrenteLockDB = null;
            }
            finally
            {
                Monitor.Exit(tLock);
            }
        }

        /// <summary>
        /// Gets the lock synchronize database.
        /// </summary>
        /// <returns>IITCLockAppDomain.</returns>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private static IITCLockAppDomain GetLockSynchronizeDB()
        {
            // Built from the fixed LockId and the context returned by
            // ContextSecurityLockAppDomain.NewAllSessionContextSecurity().
            var lockAppDomain = LockAppDomain.NewLockAppDomain(LockId, ContextSecurityLockAppDomain.NewAllSessionContextSecurity());
            lockAppDomain.ExpliciteDisposed += _CurrenteLockDB_ExpliciteDisposed;
            return lockAppDomain;
        }
    }

}
