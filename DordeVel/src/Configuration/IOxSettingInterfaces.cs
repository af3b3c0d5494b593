/*
 * Read-only contracts for the application configuration. IOxSettingApplication is the root and
 * groups the compilation, general, behavior and security sections. Its two NewLockAppDomain
 * overloads have the same shape as those of the security section, where
 * OxSettingSecurityApplication implements them by looking up a lock type in
 * LockAppDomainCollection and letting that element build the lock. Sections marked with IOxSetting
 * can be handled as settings in a uniform way, but IOxCompilation and the module and lock-type
 * element contracts do not carry that mark.
 */
using System;
using IxdeNia.Sys;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCSecurity;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace DordeVel.Configuration
{
    /// <summary>
    /// Marks a section or element of the application settings.
    /// </summary>
    public interface IOxSetting
    {
    }

    /// <summary>
    /// Typed collection of the configured application modules.
    /// </summary>
    public interface IOxAppModuleElementCollection : IITCConfigurationElementCollection<IOxAppModuleElement>
    {
    }

    /// <summary>
    /// Typed collection of the application lock types, keyed by name.
    /// </summary>
    public interface IOxLockAppDomainCollection : IITCConfigurationElementCollection<IOxLockAppDomainByGuid>
    {
    }

    public interface IOxAppModuleElement
    {
        string Name { get; }

        /// <summary>
        /// The module's implementation, given as a System.Type rather than as a type name.
        /// </summary>
        Type Type { get; }
    }

    public interface IOxCompilation
    {
        bool Debug { get; }

        ExceptionMemberToString ExceptionToStringMode { get; }
    }

    /// <summary>
    /// Same two values as IOxCompilation, with setters only, so code can receive write access
    /// without read access.
    /// </summary>
    public interface IOxSetCompilation
    {
        bool Debug { set; }

        ExceptionMemberToString ExceptionToStringMode { set; }
    }

    public interface IOxCustomErrors : IOxSetting
    {
        bool DisplayErrorUnmanaged { get; }

        bool DisplayError { get; }

        string RefDefaultForm { get; }

        Type TypeOfDefaultForm { get; }

        string RefErrorUnmanagedForm { get; }

        /// <summary>
        /// Unlike RefDefaultForm and RefErrorUnmanagedForm, this Ref member returns a Type, not a
        /// string.
        /// </summary>
        Type RefErrorForm { get; }

        bool ActiveErrorLog { get; }

        string IOEnvironnementName { get; }
    }

    public interface IOxGeneralSetting : IOxSetting
    {
        bool AsyncOperationMode { get; }

        bool ForcesGarbage { get; }

        int IntervalGarbage { get; }
    }

    public interface IOxLockAppDomainType
    {
        string Name { get; }
    }

    public interface IOxLockAppDomainByGuid : IOxLockAppDomainType
    {
        /// <summary>
        /// Adds a Guid to the named lock type, so a lock type can be found by identifier as well as
        /// by name.
        /// </summary>
        Guid Identif { get; }
    }

    public interface IOxSettingApplication : IOxSetting
    {
        IOxCompilation Compilation { get; }

        IOxGeneralSetting General { get; }

        IOxSettingBehaviorApplication Behavior { get; }

        IOxSettingSecurityApplication Security { get; }

        IITCLockAppDomain NewLockAppDomain(string name);

        /// <summary>
        /// identif selects the lock type and name becomes the name of the lock that is created; the
        /// one-argument overload leaves the lock type to the implementation.
        /// </summary>
        IITCLockAppDomain NewLockAppDomain(string identif, string name);
    }

    public interface IOxSettingBehaviorApplication : IOxSetting
    {
        bool EnableVisualStyles { get; }

        bool CompatibleTextRenderingDefault { get; }
    }

    public interface IOxSettingSecurityApplication : IOxSetting
    {
        IOxAppModuleElementCollection AppModules { get; }

        string NameLockType { get; }

        bool SingleInstance { get; }

        IOxLockAppDomainCollection LockAppDomainCollection { get; }

        IITCLockAppDomain NewLockAppDomain(string name);

        /// <summary>
        /// In OxSettingSecurityApplication, identif is the key looked up in
        /// LockAppDomainCollection.
        /// </summary>
        IITCLockAppDomain NewLockAppDomain(string identif, string name);
    }

    internal interface _IOxAppModuleElementCollectionn : IOxAppModuleElementCollection, IITCConfigurationElementCollection<IOxAppModuleElement>
    {
        /// <summary>
        /// Turns the configured module elements into the runtime module collection that callers
        /// index by position or by name.
        /// </summary>
        IOxAppModuleCollection CreateModules();
    }
}
