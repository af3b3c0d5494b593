/*
 * Exercises two locking facilities. ITCLockInstance lets only the owner given at construction lock
 * an instance, and blocks that owner's Dispose while the lock is held. The remote-instance lock
 * managers take named locks process-wide, so a second manager cannot take a name already held.
 * Each lock name is a fresh Guid-based string, so tests never meet a name held by another test.
 */
using System;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCSecurity;
using Xunit;

namespace Ox.Tests.Sys
{
    public class LockInstanceTests
    {
        [Fact]
        public void LockInstance_OnlyItsOwnerLocksAndTheOwnerCannotBeDisposedWhileLocked()
        {
            var owner = new ITCObject();
            var lockInstance = new ITCLockInstance(owner);
            var instance = new ITCObject();

            // A caller other than the owner is refused with a security exception.
            Assert.Throws<SecurityLockInstanceException>(() => lockInstance.Lock(new ITCObject(), instance));
            lockInstance.Lock(owner, instance);
            Assert.True(lockInstance.IsLock);
            // A second lock while one is held throws, even when the owner asks.
            Assert.Throws<LockInstanceException>(() => lockInstance.Lock(owner, new ITCObject()));
            // Disposing the owner while it holds the lock throws; after UnLock with the same
            // instance, Dispose succeeds.
            Assert.Throws<LockInstanceException>(() => owner.Dispose());

            lockInstance.UnLock(owner, instance);
            Assert.False(lockInstance.IsLock);
            owner.Dispose();
        }
    }

    public class ManagerLockRemoteInstanceTests
    {
        private static string NewName() { return "OxTests_" + Guid.NewGuid().ToString("N"); }

        [Fact]
        public void LockRemoteInstance_TakesTheNamedLockOnceInTheWholeProcess()
        {
            object owner = new object(), other = new object();
            string name = NewName();
            Guid context = ContextSecurityLockAppDomain.ContextSecurity;
            IITCManagerLockRemoteInstance manager = ManagerLogRemoteInstance.NewManager(owner);
            IITCManagerLockRemoteInstance otherManager = ManagerLogRemoteInstance.NewManager(other);

            Assert.True(manager.LockRemoteInstance(owner, context, name));
            Assert.True(manager.IsLock(owner, name));
            // The other manager is refused the held name by a false return rather than an
            // exception, and it does not report the lock as its own.
            Assert.False(otherManager.LockRemoteInstance(other, context, name));
            Assert.False(otherManager.IsLock(other, name));

            string second = NewName();
            // This overload hands the callback a result for the attempt and returns whatever the
            // callback gives, here the name when the lock was taken.
            Assert.Equal(second, manager.LockRemoteInstance(owner, context, second, resume => resume.IsLock ? resume.Name : null));
        }

        [Fact]
        public void Manager_RefusesAnotherOwnerADoubleLockAnUnknownUnlockAndAPlainDispose()
        {
            object owner = new object();
            string name = NewName();
            Guid context = ContextSecurityLockAppDomain.ContextSecurity;
            IITCManagerLockRemoteInstance manager = ManagerLogRemoteInstance.NewManager(owner);
            manager.LockRemoteInstance(owner, context, name);

            // A manager answers only to the object it was created for.
            Assert.Throws<UnauthorizedLockException>(() => manager.LockRemoteInstance(new object(), context, NewName()));
            Assert.Throws<DuplicateLockInstanceException>(() => manager.LockRemoteInstance(owner, context, name));
            Assert.Throws<NoLockInstanceException>(() => manager.UnLockRemoteInstance(owner, NewName()));

            manager.UnLockRemoteInstance(owner, name);
            Assert.False(manager.IsLock(owner, name));
            // Releasing through Dispose with the owner is allowed, but disposing through
            // IDisposable, where no owner is given, is refused.
            manager.Dispose(owner);
            Assert.Throws<UnauthorizedReleaseException>(() => ((IDisposable)ManagerLogRemoteInstance.NewManager(owner)).Dispose());
        }
    }
}
