/*
 * Contract for an owner-scoped lock registry over named instances. An instance can be identified
 * by a string, a type, an assembly, an assembly name, an application domain or a Guid. Every lock,
 * unlock and test takes the owner object, and UnLockAll takes the owner alone. Disposal is also
 * owner-based through IITCOwnerDispose. Only locking takes a security context Guid. The generic
 * overloads take a builderNameHandler, typed on String and Instance, for instance values of any
 * kind. They also take a returnHandler that turns the IITCLockAppDomainResume summary into the
 * caller's result type T.
 */
using System;
using IxdeNia.Sys.Interfaces;
using System.Reflection;

namespace IxdeNia.Sys.ITCSecurity
{
    public interface IITCManagerLockRemoteInstance :
        IITCSyncClasse,
        IITCOwnerDispose
    {
        Boolean LockRemoteInstance(object owner, Guid idContextSecurity, string instance);
        Boolean LockRemoteInstance(object owner, Guid idContextSecurity, Type instance);
        Boolean LockRemoteInstance(object owner, Guid idContextSecurity, Assembly instance);
        Boolean LockRemoteInstance(object owner, Guid idContextSecurity, AssemblyName instance);
        Boolean LockRemoteInstance(object owner, Guid idContextSecurity, AppDomain instance);
        Boolean LockRemoteInstance(object owner, Guid idContextSecurity, Guid instance);

        /// <summary>
        /// Generic lock: the instance is named through builderNameHandler, and the result comes
        /// from returnHandler applied to the lock summary.
        /// </summary>
        T LockRemoteInstance<T, Instance>(object owner, Guid idContextSecurity, Instance instance,
            ITCGEventTypeSenderHandle<String, Instance> builderNameHandler,
            ITCGEventTypeSenderHandle<T, IITCLockAppDomainResume> returnHandler);
        /// <summary>
        /// String-named variant: no name builder is needed, but the summary still passes through
        /// returnHandler to produce T.
        /// </summary>
        T LockRemoteInstance<T>(object owner, Guid idContextSecurity,
            string instance, ITCGEventTypeSenderHandle<T, IITCLockAppDomainResume> returnHandler);

        void UnLockRemoteInstance<Instance>(object owner,
            Instance instance, ITCGEventTypeSenderHandle<String, Instance> builderNameHandler);
        void UnLockAll(object owner);
        void UnLockRemoteInstance(object owner, string instance);
        void UnLockRemoteInstance(object owner, Type instance);
        void UnLockRemoteInstance(object owner, Assembly instance);
        void UnLockRemoteInstance(object owner, AssemblyName instance);
        void UnLockRemoteInstance(object owner, AppDomain instance);
        void UnLockRemoteInstance(object owner, Guid instance);        
        
        Boolean IsLock<Instance>(object owner, Instance instance, 
            ITCGEventTypeSenderHandle<String, Instance> builderNameHandler);
        Boolean IsLock(object owner, Guid instance);
        Boolean IsLock(object owner, AppDomain instance);
        Boolean IsLock(object owner, AssemblyName instance);
        Boolean IsLock(object owner, Assembly instance);
        Boolean IsLock(object owner, Type instance);
        Boolean IsLock(object owner, string instance);
    }
}
