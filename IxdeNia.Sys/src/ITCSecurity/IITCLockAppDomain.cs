using System;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCSecurity
{
    /// <summary>
    /// State of an application lock at one moment: name, system id, held or not, and the error of
    /// the last attempt.
    /// </summary>
    public interface IITCLockAppDomainResume : IITCObject, ICloneable
    {
        bool IsError { get; }
        bool IsLock { get; }
        string Name { get; }
        string Id { get; }
        IITCDefinitionError LockError { get; }
        IITCLockAppDomainResume Copy();
    }

    /// <summary>
    /// Named system lock (mutex) held by the application.
    /// </summary>
    public interface IITCLockAppDomain : IITCObject, IITCSyncClasse
    {
        string Name { get; }
        string Id { get; }
        bool IsLock { get; }
        bool IsError { get; }
        IITCDefinitionError LockError { get; }
        bool Lock();
        void UnLock();
        IITCLockAppDomainResume GetResume();
    }
}
