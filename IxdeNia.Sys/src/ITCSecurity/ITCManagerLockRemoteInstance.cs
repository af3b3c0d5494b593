/*
 * Keeps a table of app-domain locks keyed by a string built from a Guid, AppDomain, assembly, type
 * or plain string, and refuses any call whose owner is not the object given at construction. Each
 * public overload picks a key builder from ManagerLogRemoteInstance and forwards to one of three
 * inner methods. Each inner method checks the owner, enters the table's SyncRoot monitor, builds
 * the key, and then adds, tests or removes a lock. A successful lock stays in the table until it
 * is unlocked, until UnLockAll is called or until explicit dispose; a failed lock is freed at
 * once. A handler on ExpliciteDisposed throws, and Dispose(owner) removes that handler before
 * disposing.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Utils;

///   \file   ITCManagerLockRemoteInstance.cs
///   Implémentation de la classe 'ITCManagerLockRemoteInstance'.
///
namespace IxdeNia.Sys.ITCSecurity
{
  [NoRegisterType]
  internal sealed class ITCManagerLockRemoteInstance : ITCObject, IITCManagerLockRemoteInstance
  {
    /// <summary>
    /// Maps each key string to the IITCLockAppDomain holding it. Only successful locks are added,
    /// so a present key means this manager holds that lock.
    /// </summary>
    private Hashtable locks;
    /// <summary>
    /// Compared by reference in CheckOwner and IsDisposable, and set to null on explicit dispose.
    /// </summary>
    private object owner;

    # region ctor

    public ITCManagerLockRemoteInstance(object owner)
    {
      if (owner == null)
      {
        throw new ITCArgNullException("owner");
      }

      this.locks = new Hashtable();
      this.owner = owner;
      // Unless Dispose(owner) removes it first, this throwing handler runs whenever
      // ExpliciteDisposed is raised.
      base.ExpliciteDisposed += Lock_ExpliciteDisposed;
    }

    # endregion

    # region event

    private static void Lock_ExpliciteDisposed(object sender, EventArgs e)
    {
      throw new UnauthorizedReleaseException("-Lock_ExpliciteDisposed- Sender : " + sender.GetType().FullName);
    }

    # endregion

    # region méthodes de IITCOwnerDispose

    public void Dispose(object owner)
    {
      this.CheckOwner(owner);
      // Removing the handler before base.Dispose keeps the owner-approved dispose from reaching
      // the throwing handler.
      base.ExpliciteDisposed -= Lock_ExpliciteDisposed;
      base.Dispose();
    }

    #endregion

    # region méthodes surchargées de ITCAbstractDisposable

    protected override void ExpliciteDispose()
    {
      try
      {
        // Releases and disposes every held lock before the table is freed. This path does not
        // enter the monitor.
        this.InnerUnLockAll();
        ClassUtils.FreeAndNull(ref this.locks);
        this.owner = null;
      }
      finally
      {
        base.ExpliciteDispose();
      }
    }

    #endregion

    # region méthodes privées communes

    private void CheckOwner(object owner)
    {
      if (owner == null)
      {
        throw new ITCArgNullException("owner");
      }

      // Both operands are typed object, so this is a reference comparison. An equal but distinct
      // object is refused with UnauthorizedLockException.
      if (this.owner != owner)
      {
        throw new UnauthorizedLockException("owner");
      }
    }

    private void InnerUnLock<Instance>(object owner, Instance instance, ITCGEventTypeSenderHandle<string, Instance> builderNameHandler)
    {
      // The owner is checked before the monitor is entered, so a wrong owner fails without waiting
      // for the lock.
      this.CheckOwner(owner);
      // This is the same SyncRoot object that the other inner methods and UnLockAll use, so
      // adding, testing and removing keys are serialized with each other.
      var sync = this.SyncRoot;
      Monitor.Enter(sync);
      try
      {
        var identif = builderNameHandler(instance);
        if (identif.IsNullOrWhiteSpace())
        {
          throw new ITCArgumentException("instance not defined (builderNameHandler " + builderNameHandler.GetType().FullName + ")");
        }

        if (!this.locks.ContainsKey(identif))
        {
          throw new NoLockInstanceException(identif);
        }

        // The entry is removed before UnLock, so the key leaves the table even if UnLock or
        // Dispose then throws.
        var lck = (IITCLockAppDomain)this.locks[identif];
        this.locks.Remove(identif);

        lck.UnLock();
        lck.Dispose();
      }
      finally
      {
        Monitor.Exit(sync);
      }
    }

    private bool InnerIsLock<Instance>(object owner, Instance instance, ITCGEventTypeSenderHandle<string, Instance> builderNameHandler)
    {
      this.CheckOwner(owner);
      var sync = this.SyncRoot;
      Monitor.Enter(sync);
      try
      {
        var identif = builderNameHandler(instance);
        if (identif.IsNullOrWhiteSpace())
        {
          throw new ITCArgumentException("instance not defined (builderNameHandler " + builderNameHandler.GetType().FullName + ")");
        }

        // True only for locks this manager acquired, because failed attempts are never added to
        // the table.
        return this.locks.ContainsKey(identif);
      }
      finally
      {
        Monitor.Exit(sync);
      }
    }

    private T InnerLockInstance<T, Instance>(object owner, Guid idContextSecurity, Instance instance, ITCGEventTypeSenderHandle<string, Instance> builderNameHandler, ITCGEventTypeSenderHandle<T, IITCLockAppDomainResume> returnHandler)
    {
      this.CheckOwner(owner);
      var sync = this.SyncRoot;
      Monitor.Enter(sync);
      try
      {
        var identif = builderNameHandler(instance);
        if (identif.IsNullOrWhiteSpace())
        {
          throw new ITCArgumentException("identif not defined (builderNameHandler " + builderNameHandler.GetType().FullName + ")");
        }

        // Locking the same key twice without unlocking it, for example the same Guid, throws here
        // before any new lock object is created.
        if (this.locks.ContainsKey(identif))
        {
          throw new DuplicateLockInstanceException(identif);
        }

        var lck = LockAppDomain.NewLockAppDomain(identif, ContextSecurityLockAppDomain.NewContextSecurity(idContextSecurity));
        IITCLockAppDomainResume resume = null;
        // On success the lock is kept and its resume taken. On failure the resume is still taken
        // for the caller's handler, and the lock is freed in finally even if GetResume throws.
        if (lck.Lock())
        {
          this.locks.Add(identif, lck);
          resume = lck.GetResume();
        }
        else
        {
          try
          {
            resume = lck.GetResume();
          }
          finally
          {
            ClassUtils.FreeAndNull(ref lck);
          }
        }

        try
        {
          // The handler turns the resume into the caller's result; with DefaultReturnHandler that
          // is true when the lock was taken. The resume goes to FreeAndNull afterwards whether or
          // not the handler throws.
          return returnHandler(resume);
        }
        finally
        {
          ClassUtils.FreeAndNull(ref resume);
        }
      }
      finally
      {
        Monitor.Exit(sync);
      }
    }

    # endregion

    # region méthodes publiques de IITCManagerLockRemoteInstance

    public T LockRemoteInstance<T>(object owner, Guid idContextSecurity, string instance, ITCGEventTypeSenderHandle<T, IITCLockAppDomainResume> returnHandler)
    {
      // NameByString makes the string itself the key, and it rejects a blank string.
      return this.LockRemoteInstance<T, string>(owner, idContextSecurity, instance, ManagerLogRemoteInstance.NameByString, returnHandler);
    }

    public T LockRemoteInstance<T, Instance>(object owner, Guid idContextSecurity, Instance instance, ITCGEventTypeSenderHandle<string, Instance> builderNameHandler, ITCGEventTypeSenderHandle<T, IITCLockAppDomainResume> returnHandler)
    {
      // Null handlers are refused here. The fixed overloads pass ManagerLogRemoteInstance handlers
      // and skip this check.
      if (builderNameHandler == null)
      {
        throw new ITCArgumentException("builderNameHandler");
      }

      if (returnHandler == null)
      {
        throw new ITCArgumentException("returnHandler");
      }

      return this.InnerLockInstance(owner, idContextSecurity, instance, builderNameHandler, returnHandler);
    }

    public bool LockRemoteInstance(object owner, Guid idContextSecurity, Guid instance)
    {
      return this.InnerLockInstance(owner, idContextSecurity, instance, ManagerLogRemoteInstance.NameByGUID, ManagerLogRemoteInstance.DefaultReturnHandler);
    }

    public bool LockRemoteInstance(object owner, Guid idContextSecurity, AppDomain instance)
    {
      return this.InnerLockInstance(owner, idContextSecurity, instance, ManagerLogRemoteInstance.NameByAppDomain, ManagerLogRemoteInstance.DefaultReturnHandler);
    }

    public bool LockRemoteInstance(object owner, Guid idContextSecurity, AssemblyName instance)
    {
      return this.InnerLockInstance(owner, idContextSecurity, instance, ManagerLogRemoteInstance.NameByAssemblyName, ManagerLogRemoteInstance.DefaultReturnHandler);
    }

    /// <summary>
    /// Keyed by the assembly's FullName, while the AssemblyName overloads key by simple Name.
    /// Locking through an Assembly and unlocking through its AssemblyName therefore misses the key
    /// and throws NoLockInstanceException.
    /// </summary>
    public bool LockRemoteInstance(object owner, Guid idContextSecurity, Assembly instance)
    {
      return this.InnerLockInstance(owner, idContextSecurity, instance, ManagerLogRemoteInstance.NameByAssembly, ManagerLogRemoteInstance.DefaultReturnHandler);
    }

    /// <summary>
    /// Keyed by FullName, so System.String locks under "System.String", not "String".
    /// </summary>
    public bool LockRemoteInstance(object owner, Guid idContextSecurity, Type instance)
    {
      return this.InnerLockInstance(owner, idContextSecurity, instance, ManagerLogRemoteInstance.NameByTypeFullName, ManagerLogRemoteInstance.DefaultReturnHandler);
    }

    public bool LockRemoteInstance(object owner, Guid idContextSecurity, string instance)
    {
      return this.InnerLockInstance(owner, idContextSecurity, instance, ManagerLogRemoteInstance.NameByString, ManagerLogRemoteInstance.DefaultReturnHandler);
    }

    public void UnLockRemoteInstance<Instance>(object owner, Instance instance, ITCGEventTypeSenderHandle<string, Instance> builderNameHandler)
    {
      if (builderNameHandler == null)
      {
        throw new ITCArgumentException("builderNameHandler");
      }

      this.InnerUnLock(owner, instance, builderNameHandler);
    }

    public void UnLockRemoteInstance(object owner, Guid instance)
    {
      this.InnerUnLock(owner, instance, ManagerLogRemoteInstance.NameByGUID);
    }

    public void UnLockRemoteInstance(object owner, AppDomain instance)
    {
      this.InnerUnLock(owner, instance, ManagerLogRemoteInstance.NameByAppDomain);
    }

    public void UnLockRemoteInstance(object owner, AssemblyName instance)
    {
      this.InnerUnLock(owner, instance, ManagerLogRemoteInstance.NameByAssemblyName);
    }

    public void UnLockRemoteInstance(object owner, Assembly instance)
    {
      this.InnerUnLock(owner, instance, ManagerLogRemoteInstance.NameByAssembly);
    }

    public void UnLockRemoteInstance(object owner, Type instance)
    {
      this.InnerUnLock(owner, instance, ManagerLogRemoteInstance.NameByTypeFullName);
    }

    public void UnLockRemoteInstance(object owner, string instance)
    {
      this.InnerUnLock(owner, instance, ManagerLogRemoteInstance.NameByString);
    }

    public bool IsLock<Instance>(object owner, Instance instance, ITCGEventTypeSenderHandle<string, Instance> builderNameHandler)
    {
      if (builderNameHandler == null)
      {
        throw new ITCArgumentException("builderNameHandler");
      }

      return this.InnerIsLock(owner, instance, builderNameHandler);
    }

    public bool IsLock(object owner, Guid instance)
    {
      return this.InnerIsLock(owner, instance, ManagerLogRemoteInstance.NameByGUID);
    }

    public bool IsLock(object owner, AppDomain instance)
    {
      return this.InnerIsLock(owner, instance, ManagerLogRemoteInstance.NameByAppDomain);
    }

    public bool IsLock(object owner, AssemblyName instance)
    {
      return this.InnerIsLock(owner, instance, ManagerLogRemoteInstance.NameByAssemblyName);
    }

    public bool IsLock(object owner, Assembly instance)
    {
      return this.InnerIsLock(owner, instance, ManagerLogRemoteInstance.NameByAssembly);
    }

    public bool IsLock(object owner, Type instance)
    {
      return this.InnerIsLock(owner, instance, ManagerLogRemoteInstance.NameByTypeFullName);
    }

    public bool IsLock(object owner, string instance)
    {
      return this.InnerIsLock(owner, instance, ManagerLogRemoteInstance.NameByString);
    }

    private void InnerUnLockAll()
    {
      // Copying the values lets the table be cleared before any lock is released. An exception
      // from one UnLock or Dispose stops the loop with the table already empty.
      var v = CollectionUtils.CopyToArray<IITCLockAppDomain>(this.locks.Values);
      this.locks.Clear();
      foreach (IITCLockAppDomain lck in v)
      {
        lck.UnLock();
        lck.Dispose();
      }
    }

    /// <summary>
    /// Public form that checks the owner and enters the monitor, which the call from
    /// ExpliciteDispose does not do.
    /// </summary>
    public void UnLockAll(object owner)
    {
      this.CheckOwner(owner);
      var sync = this.SyncRoot;
      Monitor.Enter(sync);
      try
      {
        this.InnerUnLockAll();
      }
      finally
      {
        Monitor.Exit(sync);
      }
    }

    #endregion

    # region propriétés

    /// <summary>
    /// Also the monitor object used by every lock, test and unlock call.
    /// </summary>
    public object SyncRoot
    {
      get { 
        return this.locks.SyncRoot; 
      }
    }

    /// <summary>
    /// The lock, unlock, test and UnLockAll paths all run under SyncRoot's monitor.
    /// </summary>
    public bool IsSynchronized
    {
      get { 
        return true; 
      }
    }

    /// <summary>
    /// Uses the same reference test as CheckOwner but returns false instead of throwing.
    /// </summary>
    public bool IsDisposable(object owner)
    {
      return this.owner == owner;
    }

    public ReferenceInstanceClassType ReferenceType
    {
      get { 
        return ReferenceInstanceClassType.SingleCall; 
      }
    }

    public bool IsReusable
    {
      get { 
        return false; 
      }
    }

    # endregion

  } // ITCManagerLockRemoteInstance
} // namespace IxdeNia.Sys.ITCSecurity
